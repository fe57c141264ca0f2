using System;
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
    //Issue 11: el acceso y la venta desde la ventana principal
    public class PuntoDeVentaTests
    {
        private static T Control<T>(Form ventana, string nombre)
        {
            return (T)typeof(frmPuntoDeVenta).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ventana);
        }

        private static void Invocar(Form ventana, string metodo, object sender, EventArgs e)
        {
            typeof(frmPuntoDeVenta).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ventana, new object[] { sender, e });
        }

        //Abre la ventana principal como Main y entra por frmAcceso; las impresoras de este equipo van a la cola PDF de CUPS
        private static frmPuntoDeVenta Abrir(Dialogos dialogos, string usuario, string password)
        {
            Base.Escalar("delete from configuracionImpresoras where nombreEquipo='" + Environment.MachineName + "'");
            foreach (string tipo in new[] { "impresoraTicket", "impresoraRemision", "impresoraCredito", "impresoraPresupuesto" })
                Base.Escalar("insert into configuracionImpresoras (nombreImpresora, nombreEquipo, tipoImpresora, idSucursal) values ('SelbeFenPDF','" + Environment.MachineName + "','" + tipo + "',1)");
            dialogos.Responder<frmAcceso>(f =>
            {
                f.Controls["txtUsuario"].Text = usuario;
                f.Controls["txtPassword"].Text = password;
                ((Button)f.Controls["btnAceptar"]).PerformClick();
                if (f.Visible) f.Close();
            });
            Globales.Logueado = false;
            frmPuntoDeVenta ventana = new frmPuntoDeVenta();
            ventana.Show();
            return ventana;
        }

        [Fact]
        public void El_acceso_rechaza_la_contrasena_y_entra_con_la_correcta()
        {
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "mala");
                Assert.Contains("La contraseña especificada es incorrecta.", dialogos.Mensajes);
                Assert.False(Globales.Logueado);
                Assert.False(Control<Panel>(ventana, "principal").Enabled);
                ventana.Close();
                ventana = Abrir(dialogos, "admin", "admin");
                Assert.True(Globales.Logueado);
                Assert.True(Control<Panel>(ventana, "principal").Enabled);
                Assert.Equal("SelbeFen - ADMIN", ventana.Text);
                ventana.Close();
            }
        }

        [Fact]
        public void Un_menu_sin_permiso_queda_deshabilitado()
        {
            using (Dialogos dialogos = new Dialogos())
            {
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
                    int abiertas = ventana.OwnedForms.Length;
                    Control<ToolStripMenuItem>(ventana, menu).PerformClick();
                    Assert.True(ventana.OwnedForms.Length > abiertas, menu);
                }
                //Las ventanas terminan de cargar sus listas antes de cerrarse con la principal
                for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(50); }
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
            Base.Escalar("insert into productos (codigoInterno, descripcion, precioVenta, precioCompra, existencia, idSucursal, fechaAlta) values ('PV-OT','CLAVOS',10,5,10,1,now())");
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                Control<ToolStripMenuItem>(ventana, "ordenDeCompraToolStripMenuItem").PerformClick();
                Control<ToolStripMenuItem>(ventana, "ordenDeTraspasoToolStripMenuItem").PerformClick();
                Application.DoEvents();
                frmOrdenCompra orden = ventana.OwnedForms.OfType<frmOrdenCompra>().Single();
                Func<string, Control> campo = nombre => orden.Controls.Find(nombre, true)[0];
                ComboBox destino = (ComboBox)campo("cboProveedor");
                Assert.Equal("Orden de Traspaso", orden.Text);
                Assert.Equal(new object[] { "Sucursal Guadalupe" }, destino.Items.Cast<object>());
                destino.SelectedIndex = 0;
                campo("txtCodigo").Text = "PV-OT";
                ((Button)campo("btnAgregar")).PerformClick();
                ((Button)campo("btnGuardar")).PerformClick();
                string folio = campo("txtOrden").Text;
                Assert.Equal(2, Convert.ToInt32(Base.Escalar("select idProveedor from ordentraspaso where idOrden=" + folio)));
                //El reporte de órdenes lista compras y traspasos con el mismo folio: este traspaso no se queda para las demás pruebas
                Base.Escalar("delete from ordentraspaso where idOrden=" + folio + "; delete from productosorden where idOrden=" + folio + " and tipoOrden=1; select 1");
                Control<ToolStripMenuItem>(ventana, "ordenDeCompraToolStripMenuItem").PerformClick();
                Application.DoEvents();
                Assert.Equal("Orden de Compra", orden.Text);
                Assert.DoesNotContain("Sucursal Guadalupe", destino.Items.Cast<object>());
                foreach (Form f in ventana.OwnedForms) f.Dispose();
                ventana.Close();
            }
        }

        [Fact]
        public void La_recepcion_lista_los_pedidos_que_otra_sucursal_envio()
        {
            Assert.Equal(0, new Clases.QueryInternet().EjecutarSelect("delete from pedidosenviados where idPedido=9901; " +
                "insert into pedidosenviados (idPedido, idSucursalOrigen, idSucursalDestino, tipo, idUsuarioOrigen, idUsuarioDestino, descripcion, envia, total, fecha) " +
                "values (9901, 2, 1, 1, 3, 1, 'PEDIDO DE GUADALUPE', 'guadalupe', 310, now())"));
            using (Dialogos dialogos = new Dialogos())
            {
                frmPuntoDeVenta ventana = Abrir(dialogos, "admin", "admin");
                Assert.True(Control<Panel>(ventana, "panelPedidos").Visible);
                ListView pedidos = Control<ListView>(ventana, "lstPedidos");
                Control<Button>(ventana, "btnActualizar").PerformClick();
                for (int i = 0; i < 100 && pedidos.Items.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("9901", pedidos.Items[0].Text);
                Assert.Equal("PEDIDO DE GUADALUPE", pedidos.Items[0].SubItems[1].Text);
                for (int i = 0; i < 40 && !Control<Button>(ventana, "btnActualizar").Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
                ventana.Close();
            }
        }

        [Fact]
        public void Venta_de_dos_productos_se_guarda_imprime_su_ticket_y_se_cancela()
        {
            Base.Escalar("delete from productos where codigoInterno in ('PV-1','PV-2')");
            Base.Escalar("insert into productos (codigoInterno, codigoBarra, descripcion, precioVenta, existencia, idSucursal, fechaAlta) values ('PV-1','7501','MARTILLO',120,10,1,now()),('PV-2','7502','PINZAS',80,10,1,now())");
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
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
                    productos.EndEdit();
                }
                Assert.Equal(2, productos.Rows.Count);
                Control<TextBox>(ventana, "txtAtiende").Text = "JUAN";
                Control<Button>(ventana, "button1").PerformClick();
                int ticket = int.Parse(Control<TextBox>(ventana, "lblTicket").Text);
                Assert.True(ticket > 0);
                Assert.Equal(2L, Convert.ToInt64(Base.Escalar("select count(*) from ventas where idSucursal=1 and idTicket=" + ticket)));
                Assert.Equal(200m, Convert.ToDecimal(Base.Escalar("select sum(monto) from ventas where idSucursal=1 and idTicket=" + ticket)));
                for (int i = 0; i < 60 && (!Directory.Exists(carpeta) || Directory.GetFiles(carpeta, "*.pdf").Length == pdfs); i++) Thread.Sleep(500);
                Assert.True(Directory.GetFiles(carpeta, "*.pdf").Length > pdfs, "el ticket no llegó a la impresora");

                dialogos.Responder<frmAuntenticar>(f =>
                {
                    f.Controls["txtUsuario"].Text = "admin";
                    f.Controls["txtPassword"].Text = "admin";
                    f.Controls["txtMotivo"].Text = "error de captura";
                    ((Button)f.Controls["btnAceptar"]).PerformClick();
                });
                Control<TextBox>(ventana, "txtTicket").Text = ticket.ToString();
                Control<Button>(ventana, "button4").PerformClick();
                Control<Button>(ventana, "button7").PerformClick();
                Assert.Contains("El Ticket " + ticket + " se canceló correctamente", dialogos.Mensajes);
                Assert.Equal("2", Base.Escalar("select estatus from tickets where idSucursal=1 and idTicket=" + ticket).ToString());
                ventana.Close();
            }
        }
    }
}
