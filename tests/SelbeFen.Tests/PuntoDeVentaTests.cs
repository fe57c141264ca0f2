/*
 * Drives the point-of-sale main window from xUnit tests without user input. Each test seeds rows
 * with Base.Escalar, opens frmPuntoDeVenta through Abrir, and lets a Dialogos responder fill and
 * submit the login form. It then reaches private controls by field name with Control and calls
 * private event handlers with Invocar, and checks the result in the controls, the collected dialog
 * messages or the database. Tests share one database and the static Globales state, so Abrir
 * resets the login flag and this machine's printer rows on every call. Sucursal changes the
 * in-memory branch setting and has to be put back to 1 afterwards.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //El acceso y la venta desde la ventana principal
    public class PuntoDeVentaTests
    {
        /// <summary>
        /// Reads a private instance field of the form by name, looking it up on the form's runtime
        /// type. A misspelled name makes GetField return null, so the call throws
        /// NullReferenceException. A wrong T throws InvalidCastException. Private fields declared
        /// only in a base class are not found this way.
        /// </summary>
        private static T Control<T>(Form ventana, string nombre)
        {
            return (T)ventana.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ventana);
        }

        /// <summary>
        /// Calls a private handler with the usual (sender, e) pair. Exceptions thrown inside the
        /// handler arrive wrapped in TargetInvocationException.
        /// </summary>
        private static void Invocar(Form ventana, string metodo, object sender, EventArgs e)
        {
            ventana.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ventana, new object[] { sender, e });
        }

        //Abre la ventana principal como Main y entra por frmAcceso; las impresoras de este equipo van a la cola PDF de CUPS
        private static frmPuntoDeVenta Abrir(Dialogos dialogos, string usuario, string password, bool impresoras = true)
        {
            // Removes this machine's printer rows first, so repeated calls don't pile up
            // duplicates. With impresoras false the machine ends up with no printer rows at all,
            // which is the state the branch-2 test needs.
            Base.Escalar("delete from configuracionImpresoras where nombreEquipo='" + Environment.MachineName + "'");
            // One row per document type, all pointing to the same PDF queue and all for branch 1.
            foreach (string tipo in impresoras ? new[] { "impresoraTicket", "impresoraRemision", "impresoraCredito", "impresoraPresupuesto" } : new string[0])
                Base.Escalar("insert into configuracionImpresoras (nombreImpresora, nombreEquipo, tipoImpresora, idSucursal) values ('SelbeFenPDF','" + Environment.MachineName + "','" + tipo + "',1)");
            // Registered before the window is created because the assertions made right after
            // Abrir already depend on the login having run.
            dialogos.Responder<frmAcceso>(f =>
            {
                f.Controls["txtUsuario"].Text = usuario;
                f.Controls["txtPassword"].Text = password;
                ((Button)f.Controls["btnAceptar"]).PerformClick();
                // After a rejected password the form can stay open. Closing it lets the main
                // window go on without a login, leaving Logueado false and the principal panel
                // disabled.
                if (f.Visible) f.Close();
            });
            // Cleared so that a login from an earlier test doesn't count for this window.
            Globales.Logueado = false;
            frmPuntoDeVenta ventana = new frmPuntoDeVenta();
            ventana.Show();
            return ventana;
        }

        //La clave "sucursal" del App.config (la que iniciar.sh pone con SUCURSAL=2) en la configuración ya cargada: Mono no relee
        //appSettings con RefreshSection, así que se cambia en la que guarda su ClientConfigurationSystem
        private static void Sucursal(string idSucursal)
        {
            // Fails early with a clear assertion if the key is missing, instead of a
            // NullReferenceException at the assignment below.
            Assert.NotNull(ConfigurationManager.AppSettings["sucursal"]);
            // Reaches the runtime's private configuration object and its private cached
            // Configuration. The field names belong to that runtime's implementation, so this only
            // works where those fields exist.
            object sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Configuration configuracion = (Configuration)sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sistema);
            configuracion.AppSettings.Settings["sucursal"].Value = idSucursal;
            // Confirms that the public AppSettings read now returns the new value.
            Assert.Equal(idSucursal, ConfigurationManager.AppSettings["sucursal"]);
        }

        //La sucursal 2 (sucursal=2, iniciar.sh con SUCURSAL=2) en un equipo sin impresoras: guadalupe entra, autoriza la
        //ventana de impresoras y deja la de remisiones, y tiene los menús de su sucursal como admin en la 1
        [Fact]
        public void La_sucursal_2_entra_con_guadalupe_y_configura_sus_impresoras()
        {
            // Set before the window opens so it starts as branch 2. The finally puts it back to 1,
            // which every other test in this class assumes for its idSucursal=1 queries.
            Sucursal("2");
            try
            {
                using (Dialogos dialogos = new Dialogos())
                {
                    // Answers the authorization prompt with the branch-2 user's credentials.
                    // Responder returns the same Dialogos, so the frmImpresoras answer chains onto
                    // it.
                    dialogos.Responder<frmAuntenticar>(f =>
                    {
                        f.Controls.Find("txtUsuario", true)[0].Text = "guadalupe";
                        f.Controls.Find("txtPassword", true)[0].Text = "guadalupe";
                        ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
                        if (f.Visible) f.Close();
                    }).Responder<frmImpresoras>(f =>
                    {
                        ((RadioButton)f.Controls.Find("radioButton2", true)[0]).Checked = true;
                        // IndexOf returns -1 if the PDF queue is not listed, which clears the
                        // selection; the failure then shows up at the later assertion, not here.
                        ComboBox impresoras = (ComboBox)f.Controls.Find("cboImpresoras", true)[0];
                        impresoras.SelectedIndex = impresoras.Items.IndexOf("SelbeFenPDF");
                        ((Button)f.Controls.Find("button1", true)[0]).PerformClick();
                        // Closed unconditionally so the modal call returns and the main window can
                        // continue.
                        f.Close();
                    });
                    // Passing false leaves the machine without printer rows, which is what makes
                    // the printers window appear at all.
                    frmPuntoDeVenta ventana = Abrir(dialogos, "guadalupe", "guadalupe", false);
                    string remision = null;
                    // Polls up to 100 times at 50 ms, about 5 seconds, pumping window messages
                    // between checks. This allows the printer list to be filled after Show has
                    // returned.
                    for (int i = 0; i < 100 && !Globales.listaImpresoras.TryGetValue("impresoraRemision", out remision); i++) { Application.DoEvents(); Thread.Sleep(50); }
                    // On failure the message shows every dialog text collected so far, joined with
                    // " | ".
                    Assert.True(remision != null, string.Join(" | ", dialogos.Mensajes));
                    Assert.Equal("SelbeFenPDF", remision);
                    Assert.Equal(2, Globales.Sucursal);
                    // The products menu is enabled for this user even though the cajero test shows
                    // it disabled for that user, so permissions follow the user and branch.
                    Assert.True(Control<ToolStripMenuItem>(ventana, "productosToolStripMenuItem").Enabled);
                    ventana.Close();
                }
            }
            finally
            {
                Sucursal("1");
            }
        }

        //Escribe el código y pulsa Enter en Código, como el cajero (la cantidad se queda en 1)
        private static void Codigo(Form ventana, string codigo)
        {
            // Leaves the quantity untouched, so every code adds one unit.
            TextBox txtCodigo = Control<TextBox>(ventana, "txtCodigo");
            txtCodigo.Text = codigo;
            // Calls the KeyDown handler directly with Return instead of sending a real keystroke.
            Invocar(ventana, "txtCodigo_KeyDown", txtCodigo, new KeyEventArgs(Keys.Return));
        }

        //PV-1 MARTILLO a 120 y PV-2 PINZAS a 80, con existencia, para las ventas de estas pruebas
        private static void ProductosDeVenta()
        {
            // Deleted first so reruns start from the same two rows. The ids are new each time, so
            // tests look products up by code. One of each at 120 and 80 gives 200.
            Base.Escalar("delete from productos where codigoInterno in ('PV-1','PV-2')");
            Base.Escalar("insert into productos (codigoInterno, codigoBarra, descripcion, precioVenta, existencia, idSucursal, fechaAlta) values ('PV-1','7501','MARTILLO',120,10,1,now()),('PV-2','7502','PINZAS',80,10,1,now())");
        }

        private static decimal Total(int ticket)
        {
            // Reads the saved header total of a branch-1 ticket, to be compared against the sum of
            // its lines.
            return Convert.ToDecimal(Base.Escalar("select total from tickets where idSucursal=1 and idTicket=" + ticket));
        }

        [Fact]
        public void El_acceso_rechaza_la_contrasena_y_entra_con_la_correcta()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                // The same Dialogos serves both attempts. The rejected login leaves its message in
                // Mensajes for the next assertion.
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "mala");
                Assert.Contains("La contraseña especificada es incorrecta.", dialogos.Mensajes);
                Assert.False(Globales.Logueado);
                Assert.False(Control<Panel>(ventana, "principal").Enabled);
                ventana.Close();
                ventana = Abrir(dialogos, "admin", "admin");
                Assert.True(Globales.Logueado);
                Assert.True(Control<Panel>(ventana, "principal").Enabled);
                // With user "admin" the caption reads "SelbeFen - ADMIN", so the window shows the
                // user in upper case.
                Assert.Equal("SelbeFen - ADMIN", ventana.Text);
                ventana.Close();
            }
        }

        [Fact]
        public void Un_menu_sin_permiso_queda_deshabilitado()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                // The cajero user is expected to keep the sale and exit menus and lose the catalog
                // menu.
                frmPuntoDeVenta ventana = Abrir(dialogos, "cajero", "cajero");
                Assert.True(Control<ToolStripMenuItem>(ventana, "nuevoPedidoToolStripMenuItem").Enabled);
                Assert.False(Control<ToolStripMenuItem>(ventana, "productosToolStripMenuItem").Enabled);
                Assert.True(Control<ToolStripMenuItem>(ventana, "salirToolStripMenuItem").Enabled);
                ventana.Close();
            }
        }

        [Fact]
        public void Cada_menu_abre_su_ventana()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                // Closes the info and authorization forms as soon as they show, so menus that open
                // them modally don't stop the loop.
                dialogos.Responder<frmInfo>(f => f.Close()).Responder<frmAuntenticar>(f => f.Close());
                foreach (string menu in new[] { "clientesToolStripMenuItem", "productosToolStripMenuItem", "lineasToolStripMenuItem", "marcasToolStripMenuItem",
                    "provedoresToolStripMenuItem", "usuariosToolStripMenuItem", "usuariosToolStripMenuItem1", "municipiosToolStripMenuItem", "coloniasToolStripMenuItem",
                    "sucursalesToolStripMenuItem", "egresosToolStripMenuItem", "camionesToolStripMenuItem", "manToolStripMenuItem", "gastosTransporteToolStripMenuItem",
                    "configurarMensajesToolStripMenuItem", "parametrosGeneralesToolStripMenuItem", "pagosYLiquidacionesToolStripMenuItem", "egresosToolStripMenuItem1",
                    "créditosToolStripMenuItem", "sueldosYSalariosToolStripMenuItem", "prestamoToolStripMenuItem1", "devolucionesToolStripMenuItem",
                    "movimientosDeAlmacenToolStripMenuItem", "recalculoDeInventariosToolStripMenuItem", "actualizacionDePreciosToolStripMenuItem",
                    "obtenerCambiosDeSucursalesToolStripMenuItem", "actualizacionAutomáticaToolStripMenuItem", "ordenDeCompraToolStripMenuItem",
                    "calendarioDeComprasToolStripMenuItem", "calendarioDeConteoToolStripMenuItem",
                    "clasificarProductosAYBToolStripMenuItem", "faltantesToolStripMenuItem", "listadoDeProductosToolStripMenuItem", "ventasDelDiaToolStripMenuItem",
                    "pedidosDelClienteToolStripMenuItem", "porProductosToolStripMenuItem", "cancelacionesDevolucionesToolStripMenuItem", "deMovimientosToolStripMenuItem",
                    "ordenDeCompraToolStripMenuItem1", "otrosToolStripMenuItem", "facturasYProductosToolStripMenuItem",
                    "nuevoPedidoToolStripMenuItem", "nuevaFacturaToolStripMenuItem", "nuevoPresupuestoToolStripMenuItem",
                    "nuevaNotaInternaToolStripMenuItem", "nuevaNotaSinEnvioToolStripMenuItem", "cargarPedidoToolStripMenuItem", "verificaPrecioToolStripMenuItem" })
                {
                    // Counts owned forms before the click. Each menu must add at least one, and on
                    // failure the menu name is the message.
                    int abiertas = ventana.OwnedForms.Length;
                    Control<ToolStripMenuItem>(ventana, menu).PerformClick();
                    Assert.True(ventana.OwnedForms.Length > abiertas, menu);
                    //La ventana termina su carga en segundo plano antes de abrir la siguiente, como al usarlas: varias cargas usan Globales.oQuery
                    Form nueva = ventana.OwnedForms.Last();
                    // Only forms that declare a private "delegados" field are waited for; the wait
                    // uses its asyncrona IAsyncResult. Forms without the field are skipped
                    // immediately.
                    FieldInfo delegados = nueva.GetType().GetField("delegados", BindingFlags.NonPublic | BindingFlags.Instance);
                    IAsyncResult carga = delegados == null ? null : ((Delegados)delegados.GetValue(nueva)).asyncrona;
                    // Waits up to 200 × 25 ms, 5 seconds, pumping messages, so the next form
                    // doesn't start loading while this one still uses shared query state.
                    for (int i = 0; i < 200 && carga != null && !carga.IsCompleted; i++) { Application.DoEvents(); Thread.Sleep(25); }
                }
                //Las ventanas terminan de cargar sus listas antes de cerrarse con la principal
                for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(50); }
                // Clicked after the loop without any check. A frmInfo it shows is closed by the
                // responder registered above.
                Control<ToolStripMenuItem>(ventana, "acercaDeToolStripMenuItem").PerformClick();
                //Mono no cierra las ventanas hijas con la principal fuera de Application.Run: se liberan aquí, no en el finalizador
                foreach (Form f in ventana.OwnedForms) f.Dispose();
                ventana.Close();
            }
        }

        [Fact]
        public void La_orden_de_traspaso_reutiliza_la_ventana_de_la_orden_de_compra_y_se_guarda_como_traspaso()
        {
            Base.Escalar("delete from productos where codigoInterno='PV-OT'");
            // A separate product with price 10 and cost 5, so this test doesn't depend on the PV-1
            // and PV-2 rows.
            Base.Escalar("insert into productos (codigoInterno, descripcion, precioVenta, precioCompra, existencia, idSucursal, fechaAlta) values ('PV-OT','CLAVOS',10,5,10,1,now())");
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                Control<ToolStripMenuItem>(ventana, "ordenDeCompraToolStripMenuItem").PerformClick();
                // Both menus are clicked in turn. The Single() below then asserts that the
                // transfer reuses the purchase-order window instead of opening a second one.
                Control<ToolStripMenuItem>(ventana, "ordenDeTraspasoToolStripMenuItem").PerformClick();
                Application.DoEvents();
                frmOrdenCompra orden = ventana.OwnedForms.OfType<frmOrdenCompra>().Single();
                Func<string, Control> campo = nombre => orden.Controls.Find(nombre, true)[0];
                ComboBox destino = (ComboBox)campo("cboProveedor");
                Assert.Equal("Orden de Traspaso", orden.Text);
                // In transfer mode the destination list holds exactly one entry, the other branch.
                Assert.Equal(new object[] { "Sucursal Guadalupe" }, destino.Items.Cast<object>());
                destino.SelectedIndex = 0;
                campo("txtCodigo").Text = "PV-OT";
                ((Button)campo("btnAgregar")).PerformClick();
                ((Button)campo("btnGuardar")).PerformClick();
                string folio = campo("txtOrden").Text;
                // The order is saved in ordentraspaso, and its idProveedor column stores the
                // destination branch id 2.
                Assert.Equal(2, Convert.ToInt32(Base.Escalar("select idProveedor from ordentraspaso where idOrden=" + folio)));
                //El reporte de órdenes lista compras y traspasos con el mismo folio: este traspaso no se queda para las demás pruebas
                Base.Escalar("delete from ordentraspaso where idOrden=" + folio + "; delete from productosorden where idOrden=" + folio + " and tipoOrden=1; select 1");
                Control<ToolStripMenuItem>(ventana, "ordenDeCompraToolStripMenuItem").PerformClick();
                Application.DoEvents();
                // Switching back on the same window restores the purchase title and removes the
                // branch from the list.
                Assert.Equal("Orden de Compra", orden.Text);
                Assert.DoesNotContain("Sucursal Guadalupe", destino.Items.Cast<object>());
                foreach (Form f in ventana.OwnedForms) f.Dispose();
                ventana.Close();
            }
        }

        [Fact]
        public void La_recepcion_lista_los_pedidos_que_otra_sucursal_envio()
        {
            // Delete-then-insert keeps order 9901 unique across runs. It is sent from branch 2 to
            // branch 1 with a total of 310, and EjecutarSelect returning 0 is taken as success.
            Assert.Equal(0, new Clases.QueryInternet().EjecutarSelect("delete from pedidosenviados where idPedido=9901; " +
                "insert into pedidosenviados (idPedido, idSucursalOrigen, idSucursalDestino, tipo, idUsuarioOrigen, idUsuarioDestino, descripcion, envia, total, fecha) " +
                "values (9901, 2, 1, 1, 3, 1, 'PEDIDO DE GUADALUPE', 'guadalupe', 310, now())"));
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                Assert.True(Control<Panel>(ventana, "panelPedidos").Visible);
                ListView pedidos = Control<ListView>(ventana, "lstPedidos");
                Control<Button>(ventana, "btnActualizar").PerformClick();
                // Refresh fills the list later, so this polls up to 5 seconds until at least one
                // row appears.
                for (int i = 0; i < 100 && pedidos.Items.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("9901", pedidos.Items[0].Text);
                Assert.Equal("PEDIDO DE GUADALUPE", pedidos.Items[0].SubItems[1].Text);
                // Before closing, waits up to 2 seconds until the refresh finishes: the button is
                // enabled again and the loading picture is hidden.
                for (int i = 0; i < 40 && !(Control<Button>(ventana, "btnActualizar").Enabled && !Control<PictureBox>(ventana, "imgCargar").Visible); i++) { Application.DoEvents(); Thread.Sleep(50); }
                ventana.Close();
            }
        }

        [Fact]
        public void Venta_de_dos_productos_se_guarda_imprime_su_ticket_y_se_cancela()
        {
            ProductosDeVenta();
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Counts the PDFs already present; any extra file after the sale means the ticket
            // reached the PDF print queue.
            int pdfs = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.pdf").Length : 0;
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                TextBox codigo = Control<TextBox>(ventana, "txtCodigo");
                DataGridView productos = Control<DataGridView>(ventana, "productos");
                foreach (string producto in new[] { "PV-1", "PV-2" })
                {
                    codigo.Text = producto;
                    Invocar(ventana, "txtCodigo_KeyDown", codigo, new KeyEventArgs(Keys.Return));
                    // Commits any cell still in edit mode before the next code is typed.
                    productos.EndEdit();
                }
                // Two rows for two distinct codes, so neither code merged into the other's row.
                Assert.Equal(2, productos.Rows.Count);
                Control<TextBox>(ventana, "txtAtiende").Text = "JUAN";
                Control<Button>(ventana, "button1").PerformClick();
                // The ticket folio is read back from a TextBox field named lblTicket.
                int ticket = int.Parse(Control<TextBox>(ventana, "lblTicket").Text);
                Assert.True(ticket > 0);
                Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select count(*) from ventas where idSucursal=1 and idTicket=" + ticket)));
                // 120 + 80 = 200 summed over the two ventas rows of this ticket.
                Assert.Equal(200m, Convert.ToDecimal(Base.Escalar("select sum(monto) from ventas where idSucursal=1 and idTicket=" + ticket)));
                // Polls up to 60 × 500 ms, 30 seconds, for printing. There are no DoEvents here,
                // so the file has to come out without the UI thread pumping.
                for (int i = 0; i < 60 && (!Directory.Exists(carpeta) || Directory.GetFiles(carpeta, "*.pdf").Length == pdfs); i++) Thread.Sleep(500);
                Assert.True(Directory.GetFiles(carpeta, "*.pdf").Length > pdfs, "el ticket no llegó a la impresora");

                // Registered just before cancelling. The authorization form needs a user, a
                // password and a reason.
                dialogos.Responder<frmAuntenticar>(f =>
                {
                    f.Controls["txtUsuario"].Text = "admin";
                    f.Controls["txtPassword"].Text = "admin";
                    f.Controls["txtMotivo"].Text = "error de captura";
                    ((Button)f.Controls["btnAceptar"]).PerformClick();
                });
                Control<TextBox>(ventana, "txtTicket").Text = ticket.ToString();
                Control<Button>(ventana, "button4").PerformClick();
                // With the folio in txtTicket, button4 and then button7 are expected to produce
                // the cancellation message and set the ticket's estatus to 2.
                Control<Button>(ventana, "button7").PerformClick();
                Assert.Contains("El Ticket " + ticket + " se canceló correctamente", dialogos.Mensajes);
                Assert.Equal("2", Base.Escalar("select estatus from tickets where idSucursal=1 and idTicket=" + ticket).ToString());
                ventana.Close();
            }
        }

        //Código + Enter y Atiende + Enter sin salir de la celda de cantidad; el ticket marcado como atípico no se vuelve a marcar
        [Fact]
        public void Ticket_guardado_con_Enter_lleva_el_total_de_sus_lineas_y_se_marca_atipico_una_vez()
        {
            ProductosDeVenta();
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                // Answers any authorization the Enter-saved ticket or the atypical marking may ask
                // for, using the shared helper from DocumentosTests.
                dialogos.Responder<frmAuntenticar>(DocumentosTests.Autorizar);
                Codigo(ventana, "PV-1");
                Codigo(ventana, "PV-2");
                TextBox atiende = Control<TextBox>(ventana, "txtAtiende");
                atiende.Text = "JUAN";
                // Enter in Atiende saves the ticket on its own; no save button is clicked here.
                Invocar(ventana, "txtAtiende_KeyDown", atiende, new KeyEventArgs(Keys.Return));
                int ticket = int.Parse(Control<TextBox>(ventana, "lblTicket").Text);
                // The header total has to match its lines: 120 + 80 = 200.
                Assert.Equal(200m, Total(ticket));

                // Clicking this menu is what marks the current ticket as atypical; exactly one
                // ventasAtipicas row with tipoDocumento 1 is expected.
                Control<ToolStripMenuItem>(ventana, "obtenerFormatoDeConteoToolStripMenuItem").PerformClick();
                Assert.Equal("1", Base.Escalar("select count(*) from ventasAtipicas where tipoDocumento=1 and idSucursal=1 and folio=" + ticket).ToString());
                ContextMenuStrip menu = Control<ContextMenuStrip>(ventana, "subMenuAtipica");
                Invocar(ventana, "lblTicket_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                // Visibility is read before closing, so the popup never stays open once the test
                // ends.
                bool seOfrece = menu.Visible;
                menu.Close();
                Assert.False(seOfrece, "el ticket ya atípico ofrece marcarse otra vez");
                ventana.Close();
            }
        }

        //Subtotal, IVA y Total siguen a las líneas mientras se escanean los códigos, en la venta y en la nota sin envío
        [Fact]
        public void El_total_sigue_a_los_codigos_escaneados()
        {
            ProductosDeVenta();
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                // The note window is opened on its own, outside the main window's menus, and
                // disposed by the using.
                using (frmNotaSinEnvio nota = new frmNotaSinEnvio())
                {
                    nota.Show();
                    foreach (Form forma in new Form[] { ventana, nota })
                    {
                        Codigo(forma, "PV-1");
                        Codigo(forma, "PV-2");
                        // Both windows format the total with two decimals: "200.00" for 120 + 80.
                        Assert.Equal("200.00", Control<TextBox>(forma, "txtTotal").Text);
                    }
                }
                ventana.Close();
            }
        }

        //Dos descuentos sobre la misma venta (el segundo reemplaza al primero) y la venta sin descuento que sigue
        [Fact]
        public void Venta_con_descuento_guarda_su_total_y_la_venta_siguiente_tambien()
        {
            ProductosDeVenta();
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                dialogos.Responder<frmAuntenticar>(DocumentosTests.Autorizar);
                DataGridView productos = Control<DataGridView>(ventana, "productos");
                TextBox descuento = Control<TextBox>(ventana, "txtDescuento");
                Codigo(ventana, "PV-1");
                Codigo(ventana, "PV-2");
                Control<RadioButton>(ventana, "radioButton3").Checked = true;
                descuento.Text = "10";
                // The first discount is 10 with radioButton3, then 15 with radioButton4. Only one
                // discount row remains, so the second replaced the first.
                Control<Button>(ventana, "cmdDescuento").PerformClick();
                Control<RadioButton>(ventana, "radioButton4").Checked = true;
                descuento.Text = "15";
                Control<Button>(ventana, "cmdDescuento").PerformClick();
                Assert.Equal(3, productos.Rows.Count);
                // The PV-2 line still shows its own 80.00 in column 5 after the discounts.
                Assert.Equal("80.00", productos.Rows[1].Cells[5].Value);
                Control<TextBox>(ventana, "txtAtiende").Text = "JUAN";
                Control<Button>(ventana, "button1").PerformClick();
                int ticket = int.Parse(Control<TextBox>(ventana, "lblTicket").Text);
                // 185 = 200 − 15, so the saved total reflects only the second discount, taken as
                // an amount of 15.
                Assert.Equal(185m, Total(ticket));
                // The ventas lines add up to the same 185 as the header.
                Assert.Equal(185m, Convert.ToDecimal(Base.Escalar("select sum(monto) from ventas where idSucursal=1 and idTicket=" + ticket)));

                // button2 clears the sale. The next save must take the following folio with PV-1
                // alone at 120.
                Control<Button>(ventana, "button2").PerformClick();
                Codigo(ventana, "PV-1");
                Control<TextBox>(ventana, "txtAtiende").Text = "JUAN";
                Control<Button>(ventana, "button1").PerformClick();
                Assert.Equal(ticket + 1, int.Parse(Control<TextBox>(ventana, "lblTicket").Text));
                Assert.Equal(120m, Total(ticket + 1));
                ventana.Close();
            }
        }

        //Archivo > Cargar pedido pasa los productos del pedido a la venta, con sus cantidades
        [Fact]
        public void Cargar_pedido_llena_la_venta()
        {
            ProductosDeVenta(); //con los ids que les toquen: uno fijo puede ser ya de un producto de otra prueba
            // Order 9515 gets PV-1 × 3 and PV-2 × 1 at their current prices, with product ids
            // taken from productos by code. The trailing select 1 gives Escalar a scalar.
            Base.Escalar("delete from pedidos where idPedido=9515 and idSucursal=1; delete from productospedido where idPedido=9515 and idSucursal=1; " +
                "insert into pedidos (idPedido, idCliente, idUsuario, fecha, idSucursal, telefono, estatus, monto, nombeUsuario, entrega, tipo) values (9515,1001,1,now(),1,'8183330000',1,200,'ADMIN','2026-12-11 10:00',1); " +
                "insert into productospedido select 9515, idProducto, precioVenta, if(codigoInterno='PV-1',3,1), 1, if(codigoInterno='PV-1',1,2), 1 from productos where codigoInterno in ('PV-1','PV-2'); select 1");
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                Control<ToolStripMenuItem>(ventana, "cargarPedidoToolStripMenuItem").PerformClick();
                Form cargar = ventana.OwnedForms.First(f => f is frmCargarPedido);
                cargar.Controls.Find("txtFolio", true)[0].Text = "9515";
                ((Button)cargar.Controls.Find("btnBuscar", true)[0]).PerformClick();
                ((Button)cargar.Controls.Find("btnCargar", true)[0]).PerformClick();
                DataGridView productos = Control<DataGridView>(ventana, "productos");
                // The quantity cell is parsed as double, so "3" and "3.00" both become "3" in the
                // compared text.
                Assert.Equal(new[] { "PV-1 3", "PV-2 1" }, productos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + double.Parse(r.Cells[1].Value.ToString())));
                // 3 × 120 + 1 × 80 = 440.
                Assert.Equal("440.00", Control<TextBox>(ventana, "txtTotal").Text);
                ventana.Close();
            }
        }
    }
}
