using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //Envío de pedidos de la sucursal 1 (base local) a la 2 a través del servidor central (ferreteriacentral)
    public class EnviosTests
    {
        [Fact]
        public void frmEnviar_manda_el_pedido_al_central_y_la_sucursal_destino_lo_recibe_con_sus_productos()
        {
            Preparar(9001);
            List<string> mensajes = Enviar(9001, DialogResult.No, f => Combo(f, "cboEstatusCobro").SelectedIndex = 2, null);
            Assert.Contains("El Pedido se envió correctamente.", mensajes);
            Assert.Equal("1|2|310.00|0.00", Texto("select concat(estatusEnvio,'|',pagado,'|',montoAbono,'|',montoRestante) from pedidosenviados where idPedido=9001 and idSucursalDestino=2", true));
            Assert.Equal("310.00", Texto("select monto from envios where idPedido=9001 and idSucursal=1 and idSucursalDestino=2", true));
            Assert.Equal("2", Texto("select count(*) from productosenvio where idPedido=9001 and idSucursal=1 and idSucursalDestino=2", true));

            //La sucursal 2 abre el envío, ve la nota y la imprime: los productos quedan en su base y el envío pasa a impreso
            Globales.listaImpresoras["impresoraRemision"] = "SelbeFenPDF";
            Recibir(9001, f => f.btnVisualizar.PerformClick());
            Assert.Equal("9501|1.000,9502|2.000", Texto("select group_concat(concat(idProducto,'|',cantidad) order by renglon) from productosenvio where idPedido=9001 and estatusRenglon=5", false));
            Assert.Equal("2", Texto("select estatusEnvio from pedidosenviados where idPedido=9001 and idSucursalDestino=2", true));
        }

        [Fact]
        public void frmSeleccionaProductos_manda_solo_los_productos_elegidos_con_su_cantidad()
        {
            Preparar(9002);
            Enviar(9002, DialogResult.Yes, null, f =>
            {
                DataGridView productos = (DataGridView)f.Controls.Find("grdProductos", true)[0];
                productos.Rows[0].Cells[0].Value = false;
                productos.Rows[1].Cells[4].Value = "1";
                ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
            });
            Assert.Equal("9502|1.000|80.00", Texto("select group_concat(concat(idProducto,'|',cantidad,'|',precio)) from productosenvio where idPedido=9002 and idSucursal=1", true));
            Assert.Equal("80.00", Texto("select monto from envios where idPedido=9002 and idSucursal=1", true));
        }

        [Fact]
        public void frmEnviar_cancela_el_envio_recibido_con_autorizacion_y_motivo()
        {
            Preparar(9003);
            Enviar(9003, DialogResult.No, null, null);
            Recibir(9003, f => ((Button)f.Controls.Find("btnCancelarenvio", true)[0]).PerformClick());
            Assert.Equal("6|NO LO QUIEREN", Texto("select concat(estatusEnvio,'|',motivoCancelacion) from pedidosenviados where idPedido=9003 and idSucursalOrigen=1", true));
        }

        //Nota sin envío de la sucursal 1 con dos productos; el cliente y su colonia ya están en el central
        private static void Preparar(int idPedido)
        {
            Base.Sesion();
            string limpiar = string.Format("delete from pedidos where idPedido={0}; delete from productospedido where idPedido={0}; " +
                "delete from envios where idPedido={0}; delete from productosenvio where idPedido={0}; delete from pedidosenviados where idPedido={0}; " +
                "delete from informacionpedido where idPedido={0}; " +
                "insert ignore into productos (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, existencia, idSucursal, fechaAlta) values " +
                "(9501,'P9501','759501','MARTILLO 16 OZ',150,10,1,now()), (9502,'P9502','759502','PINZAS 8 PULG',80,10,1,now()); " +
                "insert ignore into clientes (idCliente, descripcion, telefono, idColonia, idSucursal, fechaRegistro) values (9501,'CLIENTE ENVIOS','8180009501',1,1,now());", idPedido);
            Assert.Equal(0, new QueryInternet().EjecutarSelect(limpiar));
            Assert.Equal(0, new Query().EjecutarSelect(limpiar + string.Format(
                "insert into pedidos (idPedido, idCliente, idUsuario, fecha, idSucursal, telefono, estatus, monto, nombeUsuario, entrega, tipo) values " +
                "({0},9501,1,now(),1,'8180009501',1,310,'ADMIN','2026-12-11 10:00',4); " +
                "insert into productospedido values ({0},9501,150,1,1,1,1), ({0},9502,80,2,1,2,1);", idPedido)));
        }

        //Envía la nota desde la sucursal 1 a la 2 (usuario guadalupe), como la abre frmNotaSinEnvio al pulsar Enviar
        private static List<string> Enviar(int idPedido, DialogResult respuesta, Action<frmEnviar> antes, Action<frmSeleccionaProductos> seleccion)
        {
            Globales.TipoNota = 4;
            using (Dialogos dialogos = new Dialogos { Respuesta = respuesta })
            {
                dialogos.Responder<frmEnviar>(f =>
                {
                    ComboBox sucursal = Combo(f, "cboSucursal");
                    sucursal.SelectedIndex = sucursal.Items.IndexOf("Sucursal Guadalupe");
                    Combo(f, "cboUsuario").SelectedIndex = Combo(f, "cboUsuario").Items.IndexOf("guadalupe");
                    f.Controls.Find("txtEnvia", true)[0].Text = "ADMIN";
                    if (antes != null) antes(f);
                    Despues(f, () => f.btnAceptar.PerformClick());
                });
                if (seleccion != null) dialogos.Responder<frmSeleccionaProductos>(f => Despues(f, () => seleccion(f)));
                Assert.Equal(0, new frmEnviar().Inicializar(idPedido.ToString(), "CLIENTE ENVIOS", "2026-12-11 10:00", "310.00", 2, 0, 0, 0, 0, "Sin Envio", 0));
                return dialogos.Mensajes;
            }
        }

        //La sucursal 2 (su sesión) abre el envío desde su lista de pedidos recibidos (origen 0), aplica la acción y cierra;
        //en la nota recibida pulsa Imprimir y espera a que termine la impresión
        private static void Recibir(int idPedido, Action<frmEnviar> accion)
        {
            Globales.Sucursal = 2;
            try
            {
                using (Dialogos dialogos = new Dialogos())
                {
                    dialogos.Responder<frmAuntenticar>(f =>
                    {
                        f.Controls.Find("txtUsuario", true)[0].Text = "admin";
                        f.Controls.Find("txtPassword", true)[0].Text = "admin";
                        f.Controls.Find("txtMotivo", true)[0].Text = "NO LO QUIEREN";
                        Despues(f, () => ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick());
                    });
                    dialogos.Responder<frmNotaSinEnvio>(f => Despues(f, () =>
                    {
                        f.btnImprimir.PerformClick();
                        for (int i = 0; i < 300 && !f.btnImprimir.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        f.Close();
                    }));
                    dialogos.Responder<frmEnviar>(f => Despues(f, () => { accion(f); f.Close(); }));
                    frmEnviar enviar = new frmEnviar();
                    enviar.origen = 0;
                    Assert.Equal(0, enviar.Inicializar(idPedido.ToString(), "", "", "", 3, 1, 1, 3, 2, "Sin Envio", 1));
                }
            }
            finally
            {
                Globales.Sucursal = 1;
            }
        }

        //Mono no vuelve a disparar el timer de Dialogos mientras atiende su Tick: el clic corre después, desde el ciclo de mensajes
        private static void Despues(Form f, Action accion)
        {
            f.BeginInvoke(accion);
        }

        private static ComboBox Combo(Form f, string nombre)
        {
            return (ComboBox)f.Controls.Find(nombre, true)[0];
        }

        private static string Texto(string sql, bool central)
        {
            object valor = Base.Escalar(sql, central);
            return valor == null ? null : valor.ToString();
        }
    }
}
