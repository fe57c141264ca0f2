/*
 * Extends the point-of-sale window with menu and shortcut handlers that open its child windows,
 * and with the periodic search of shipments sent between branches. Most handlers look through
 * OwnedForms for an open instance of the target form and restore it, or else create one and show
 * it owned by this window so later clicks find it again. A timer tick or the refresh button calls
 * obteniendoPedidos, which starts buscarEnvios on a background thread through an asynchronous
 * delegate. That method fills lstPedidos and lstEnvios, returns inventory for cancelled shipments
 * and refreshes the notification count, reaching the UI only through Invoke or the delegados
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//manejo de hilos para el barrido de pedidos

using SelbeFen.Clases;
using SelbeFen.Modulos;
using System.Linq;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form,interfaces,interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Opens the inventory recalculation window, reusing one that is already open. The lookup
        /// goes through OwnedForms, not the recalculo field, so only a form still owned by this
        /// window is reused.
        /// </summary>
        private void recalculoDeInventariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor stays set while the form is found or built, and is reset at the end
            // of the method.
            Cursor.Current = Cursors.WaitCursor;
            frmRecalculo r = null;
            // Only the first owned form of this type is taken; break stops the search there.
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmRecalculo)
                {
                    r = (frmRecalculo)f;
                    break;
                }
            }

            if (r != null)
            {
                // Show makes a hidden instance visible again, and setting Normal restores it if it
                // was minimized or maximized, before it takes focus.
                r.Show();
                r.WindowState = FormWindowState.Normal;
                r.Focus();
            }
            else
            {
                recalculo = new frmRecalculo();
                // Passing this as owner adds the new form to OwnedForms, which is what lets the
                // next click find and reuse it.
                recalculo.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void traspasosToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same reuse-or-create lookup as the recalculation handler, applied to the internal note
        /// window.
        /// </summary>
        private void nuevaNotaInternaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmNotaInterna n = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmNotaInterna)
                {
                    n = (frmNotaInterna)f;
                    break;
                }
            }

            if (n != null)
            {
                n.Show();
                n.WindowState = FormWindowState.Normal;
                n.Focus();
            }
            else
            {
                notaInterna = new frmNotaInterna();
                notaInterna.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create lookup, for the cancellations and returns report.
        /// </summary>
        private void cancelacionesDevolucionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmReporteCancelacionesDevoluciones r = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmReporteCancelacionesDevoluciones)
                {
                    r = (frmReporteCancelacionesDevoluciones)f;
                    break;
                }
            }
            if (r != null)
            {
                r.Show();
                r.WindowState = FormWindowState.Normal;
                r.Focus();
            }
            else
            {
                reporteCancelaciones = new frmReporteCancelacionesDevoluciones();
                reporteCancelaciones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This first egresos menu item opens frmGastos, kept in catGastos, with the same
        /// reuse-or-create lookup.
        /// </summary>
        private void egresosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmGastos g = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmGastos)
                {
                    g = (frmGastos)f;
                    break;
                }
            }
            if (g != null)
            {
                g.Show();
                g.WindowState = FormWindowState.Normal;
                g.Focus();
            }
            else
            {
                catGastos = new frmGastos();
                catGastos.Show(this);
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// The second egresos menu item opens frmEgresos, kept in egresos, with the same
        /// reuse-or-create lookup.
        /// </summary>
        private void egresosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmEgresos e2 = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmEgresos)
                {
                    e2 = (frmEgresos)f;
                    break;
                }
            }
            if (e2 != null)
            {
                e2.Show();
                e2.WindowState = FormWindowState.Normal;
                e2.Focus();
            }
            else
            {
                egresos = new frmEgresos();
                egresos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The note type is set before the credit window is found or built, so both paths see type
        /// 3, and the window is titled Mayoreo in both branches.
        /// </summary>
        private void nuevoMayoreoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoNota = 3;//indica que es nota de mayoreo
            Cursor.Current = Cursors.WaitCursor;
            frmCredito c = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCredito)
                {
                    c = (frmCredito)f;
                    break;
                }
            }

            if (c != null)
            {
                c.Show();
                c.WindowState = FormWindowState.Normal;
                // The title is applied again on reuse so the window reads Mayoreo whatever text it
                // held before.
                c.Text = "Mayoreo";
                c.Focus();
            }
            else
            {
                creditos = new frmCredito();
                creditos.Text = "Mayoreo";
                creditos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void nuevaNotaSinEnvioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A plain menu click opens the window normally, without the transformation setup.
            abrirVentanaNotasSinEnvio(false);
        }

        /// <summary>
        /// Sets note type 4 and clears esRecepcion, then reuses or creates the no-shipment note
        /// window. esTransformacion matters only when a new window is created: then
        /// inicializarTranformacion receives the productos field and this form, and Show is not
        /// called here. A window that is already open is just shown and retitled, whatever
        /// esTransformacion is.
        /// </summary>
        private void abrirVentanaNotasSinEnvio(Boolean esTransformacion)
        {
            Globales.TipoNota = 4;//SE ESTA USANDO EL 4 PARA LAS NOTAS SIN ENVIO, OJO
            Globales.esRecepcion = 0;
            Cursor.Current = Cursors.WaitCursor;
            frmNotaSinEnvio c = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmNotaSinEnvio)
                {
                    c = (frmNotaSinEnvio)f;
                    break;
                }
            }

            if (c != null)
            {
                c.Show();
                c.WindowState = FormWindowState.Normal;
                c.Text = "Nueva Nota sin Envío";
                c.Focus();
            }
            else
            {
                sinEnvio = new frmNotaSinEnvio();
                sinEnvio.Text = "Nueva Nota sin Envío";
                if (!esTransformacion)
                {
                    sinEnvio.Show(this);
                }
                else
                {
                    sinEnvio.inicializarTranformacion(productos, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens frmDatosEmpresa with the same reuse-or-create lookup.
        /// </summary>
        private void configurarMensajesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmDatosEmpresa d = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmDatosEmpresa)
                {
                    d = (frmDatosEmpresa)f;
                    break;
                }
            }

            if (d != null)
            {
                d.Show();
                d.WindowState = FormWindowState.Normal;
                d.Focus();
            }
            else
            {
                datosEmpresa = new frmDatosEmpresa();
                datosEmpresa.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the load-order window with the same reuse-or-create lookup.
        /// </summary>
        private void cargarPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCargarPedido c = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCargarPedido)
                {
                    c = (frmCargarPedido)f;
                    break;
                }
            }
            if (c != null)
            {
                c.Show();
                c.WindowState = FormWindowState.Normal;
                c.Focus();
            }
            else
            {
                cargarPedido = new frmCargarPedido();
                cargarPedido.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// cada cierto tiempo notificara mediante un globito que existen pedidos por recibir
        /// el tiempo que esperara consultar la base de datos dependera del intervalo asignado
        /// en el evento Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerPedidos_Tick(object sender, EventArgs e)
        {
            //validar que el admininstrador quiera recibir los pedidos al centro o si la sucursal recibe los pedidos o no
            if (Globales.estatusParametro(14))
            {
                //banderas de validaciones : Recepcion Activada &  Ventana Envios Cerrada
                if (Globales.estatusVentanaEnvios.Equals(Globales.VentanaEnvios.ESTA_CERRADA))
                {
                    // Runs the same search as the refresh button. It only starts the background
                    // work, so the tick handler returns at once; when either gate above fails, the
                    // tick does nothing and the next one checks again.
                    obteniendoPedidos();
                }
            }
        }
        /// <summary>
        /// al redimensionar la ventana, el mensaje inicial se redimensiona en base
        /// a un rectangulo invisible relimitado por el tamanio actual de la ventana
        /// y el controlador leableBanner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPuntoDeVenta_Resize(object sender, EventArgs e)
        {
            // Every resize re-shows the reception panel and starts timerPedidos while receiving
            // orders is switched on (value 1); with any other value the panel is left as it is.
            if (Globales.recibirPedidos == 1)
            {
                mostrarRecepcion(true);
            }
            // The banner font scales linearly with the label width in integer arithmetic. A label
            // twice the base label width gets twice the base font size, and one of half that width
            // gets half, rounded down. Multiplying before dividing keeps precision that dividing
            // first would lose.
            int aux = (lblBanner.Width * Globales.BASE_TAMANIO_FUENTE_MENSAJES) / Globales.BASE_TAMANIO_LABEL_MENSAJES;
            // A narrow label can make the quotient 0, which Font rejects as a size, so the base
            // size is used instead.
            aux = (aux == 0) ? Globales.BASE_TAMANIO_FUENTE_MENSAJES : aux;
            //el redimensionamiento no puede ir por fuera del limite de la ventana <toolStripLight.Width
            lblBanner.Font = new Font(lblBanner.Font.FontFamily, aux);
        }

        /// <summary>
        /// Validar si el panel que mostrara la recepcion de pedidos se ve o si se ocultara
        /// </summary>
        /// <param name="visible"></param>
        private void mostrarRecepcion(Boolean visible)
        {
            // Shows or hides the reception panel and its labels together, and ties timerPedidos to
            // the same flag so hidden reception stops the periodic search.
            panelPedidos.Visible = visible;
            lblNotificaciones.Visible = visible;
            lblEstatusMostrarOcultar.Visible = visible;
            panelPedidos.Visible = visible;
            //detener el timer de actualizacion si es que la propiedad de recepcion esta desactivada
            if (visible)
            {
                timerPedidos.Start();      //activar el timer
            }
            else
            {
                timerPedidos.Stop();
            }
        }

        #region recepcion de pedidos
        /// <summary>
        /// buscar los pedidos pendientes que se encuentran registrados en la base de datos
        /// llena el list view llamado lstPedidos
        /// </summary>
        private void buscarEnvios()
        {
            //LIMPIASR LOS LIST VIEW QUE SE USARAN
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, lstPedidos, null, false, null);
            // Both list views are emptied through delegados because this method runs on a
            // background thread started by buscaPedidosEnviadosRecibidos; the call above clears
            // lstPedidos and this one clears lstEnvios.
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, lstEnvios, null, false, null);

            // The date pickers are read through Invoke so their values are taken on the UI thread,
            // and the yyyy-MM-dd text is stored on oEnvio before ObtenerEnvios is called.
            oEnvio.fechaInicial = (string)this.Invoke(new Func<string>(() => txtFechaInicial.Value.ToString("yyyy-MM-dd")));
            oEnvio.fechaFinal = (string)this.Invoke(new Func<string>(() => txtFechaFinal.Value.ToString("yyyy-MM-dd")));

            //LISTA DE PEDIDOS QUE SE IMPRIMIRAN
            listaPedidosEnviados.Clear();

            int pendientes = 0, completados = 0;
            pedidosEnviados tmp, setPendientes;
            // Shipments found cancelled among the rows not marked received are gathered here, and
            // their inventory is returned after the table loop.
            List<pedidosEnviados> listaEnviosEliminar = new List<pedidosEnviados>();

            // The row color is declared once for the whole loop and set only for statuses 1
            // through 7. A row with any other status keeps the color of the row before it, or
            // WhiteSmoke if it is the first.
            Color estatus4 = Color.WhiteSmoke;
            // Items are collected first and added to each list view in one range call after the
            // loop, instead of one cross-thread call per row.
            List<ListViewItem> listaPedidos = new List<ListViewItem>();
            List<ListViewItem> listaPedidosPendientes = new List<ListViewItem>();
            // Rows are read only when ObtenerEnvios returns 0. On any other result the lists stay
            // empty, nothing is returned to inventory, and the notification refresh below still
            // runs.
            if (oEnvio.ObtenerEnvios() == 0)
            {
                foreach (DataRow fila in oEnvio.tablaEnvios.Rows)
                {
                    // Rows whose recibido is 1 go to lstPedidos and to listaPedidosEnviados; every
                    // other value, including an empty one, goes to lstEnvios.
                    if (fila["recibido"].ToString() == "1")//pedidos que se llenaran en el list view
                    {
                        // The double-click handlers rely on this column order: Text is idPedido,
                        // subitems 2 to 5 are the origin and destination user and branch ids, and
                        // subitem 6 is tipo.
                        string[] arr = new string[] {     fila["idPedido"].ToString(),
                                                          fila["descripcion"].ToString(),
                                                          fila["idUsuarioOrigen"].ToString(),
                                                          fila["idSucursalOrigen"].ToString(),
                                                          fila["idUsuarioDestino"].ToString(),
                                                          fila["idSucursalDestino"].ToString(),
                                                          fila["tipo"].ToString(),
                                                          fila["pagado"].ToString(),
                                                          fila["usuario"].ToString(),
                                                          fila["observaciones"].ToString()
                                                      };
                        // Convert.ToInt32 on the text throws if estatusEnvio is empty or not
                        // numeric, which stops the rest of this search.
                        estatusEnvio = Convert.ToInt32(fila["estatusEnvio"].ToString());
                        // Each status maps to its own background color. The checks are independent
                        // ifs, so only the matching one assigns.
                        if (estatusEnvio == 1)
                        { estatus4 = Color.SkyBlue; }
                        if (estatusEnvio == 2)
                        { estatus4 = Color.Red; }
                        if (estatusEnvio == 3)
                        { estatus4 = Color.Orange; }
                        if (estatusEnvio == 4)
                        { estatus4 = Color.Yellow; }
                        if (estatusEnvio == 5)
                        { estatus4 = Color.Green; }
                        if (estatusEnvio == 6)
                        { estatus4 = Color.Purple; }
                        if (estatusEnvio == 7)
                        {
                            estatus4 = Color.DarkKhaki;
                        }

                        // The status number is kept in Tag as a boxed int, which the double-click
                        // handlers unbox with an int cast and pass to frmEnviar.
                        listaPedidos.Add(
                            new ListViewItem(arr, "aborted_anime", Color.Black, estatus4, lstPedidos.Font) { Tag = estatusEnvio }
                        );

                        tmp = new pedidosEnviados();
                        tmp.fecha = fila["fecha"].ToString();
                        tmp.idPedido = fila["idPedido"].ToString();
                        tmp.pagado = fila["pagado"].ToString();
                        tmp.idSucursalOrigen = fila["idSucursalOrigen"].ToString();
                        tmp.tipo = fila["tipo"].ToString();
                        tmp.chofer = fila["chofer"].ToString();
                        // Amounts are parsed and reformatted with N, which adds group separators
                        // and two decimals under the current culture; for example, 1234.5 becomes
                        // 1,234.50 with en-US settings.
                        tmp.importe = double.Parse(fila["importe"].ToString()).ToString("N");
                        // Only the first ten characters of the payment date are kept, so the
                        // column must hold at least ten or Substring throws.
                        tmp.fechaPago = fila["fechaPago"].ToString().Substring(0, 10);
                        tmp.montoAbono = double.Parse(fila["montoAbono"].ToString()).ToString("N");
                        tmp.montoRestante = double.Parse(fila["montoRestante"].ToString()).ToString("N");
                        tmp.idSucursalPago = fila["idSucursalPago"].ToString();

                        // firmas defaults to 0.00. When pagado is 3, the whole importe moves into
                        // firmas and nothing is left owing; for example, importe 500 gives firmas
                        // 500.00 and montoRestante 0.00.
                        tmp.firmas = "0.00";
                        if (tmp.pagado == "3")
                        {
                            tmp.firmas = double.Parse(fila["importe"].ToString()).ToString("N");
                            tmp.montoRestante = "0.00";
                        }
                        // This check runs after the pagado test, so a cancelled shipment ends with
                        // pagado -1 even if it was 3, while keeping the firmas value set above.
                        if (estatusEnvio == 6)
                        {
                            tmp.pagado = "-1";//indicador de que el envio esta cancelado
                        }
                        listaPedidosEnviados.Add(
                            tmp
                        );
                        pendientes++;
                    }
                    else//pedidos que se llenaran en el list view
                    {
                        // Same column order as in the received branch, so lstEnvios items open
                        // with the same subitem indexes.
                        string[] arr = new string[] {     fila["idPedido"].ToString(),
                                                          fila["descripcion"].ToString(),
                                                          fila["idUsuarioOrigen"].ToString(),
                                                          fila["idSucursalOrigen"].ToString(),
                                                          fila["idUsuarioDestino"].ToString(),
                                                          fila["idSucursalDestino"].ToString(),
                                                          fila["tipo"].ToString(),
                                                          fila["pagado"].ToString(),
                                                          fila["usuario"].ToString(),
                                                          fila["observaciones"].ToString()
                                                      };
                        estatusEnvio = Convert.ToInt32(fila["estatusEnvio"].ToString());
                        if (estatusEnvio == 1)
                        { estatus4 = Color.SkyBlue; }
                        if (estatusEnvio == 2)
                        { estatus4 = Color.Red; }
                        if (estatusEnvio == 3)
                        { estatus4 = Color.Orange; }
                        if (estatusEnvio == 4)
                        { estatus4 = Color.Yellow; }
                        if (estatusEnvio == 5)
                        { estatus4 = Color.Green; }
                        // In this branch, status 6 also records the ids needed to return the
                        // shipment's inventory. Received rows with status 6 are only flagged with
                        // pagado -1 and are not added to that list.
                        if (estatusEnvio == 6)
                        {
                            estatus4 = Color.Purple;
                            //guardar los pedidos que estan en el estatus de cancelado
                            setPendientes = new pedidosEnviados();
                            setPendientes.idPedido = fila["idPedido"].ToString();
                            setPendientes.idSucursalOrigen = fila["idSucursalOrigen"].ToString();
                            setPendientes.idSucursalDestino = fila["idSucursalDestino"].ToString();
                            setPendientes.tipo = fila["tipo"].ToString();
                            listaEnviosEliminar.Add(setPendientes);
                        }
                        if (estatusEnvio == 7)
                        { estatus4 = Color.DarkKhaki; }
                        listaPedidosPendientes.Add(
                            new ListViewItem(arr, "aborted_anime", Color.Black, estatus4, lstPedidos.Font) { Tag = estatusEnvio }
                        );

                        completados++;
                    }
                }
                // Each range add happens only when its list has items; the views were cleared at
                // the start, so an empty result leaves them empty.
                if (listaPedidos.Count() > 0)
                {
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_RANGE_ITEM_LIST_VIEW,
                        lstPedidos, "", "", listaPedidos);

                }
                if (listaPedidosPendientes.Count() > 0)
                {
                    delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_RANGE_ITEM_LIST_VIEW,
                        lstEnvios, "", "", listaPedidosPendientes);
                }
                // Dropping these references, including oEnvio.tablaEnvios, lets the rows be
                // collected once this pass is done.
                listaPedidos = null;
                listaPedidosPendientes = null;
                oEnvio.tablaEnvios = null;
            }
            //regresar los inventarios de los envios que se pasaron a cancelados
            foreach (pedidosEnviados pendiente in listaEnviosEliminar)
            {
                // Each cancelled shipment gets a Pedido built from its saved ids, with the
                // destination branch put in idCliente, and RegresarInventarioFrenteCancelado is
                // called with 31. When ObtenerEnvios did not return 0, the list is empty and
                // nothing runs.
                Pedido tmpPedido = new Pedido();
                tmpPedido.idPedido = Convert.ToInt32(pendiente.idPedido);
                tmpPedido.idSucursal = Convert.ToInt32(pendiente.idSucursalOrigen);
                tmpPedido.idCliente = Convert.ToInt32(pendiente.idSucursalDestino);
                tmpPedido.RegresarInventarioFrenteCancelado(31);
            }

            //actualizar las notificaciones
            oNotificacion.opcion = 0;
            // Notification dates are read the same way as the shipment dates, through Invoke onto
            // the UI thread.
            oNotificacion.fechaInicial = (string)this.Invoke(new Func<string>(() => txtFechaInicial.Value.ToString("yyyy-MM-dd")));
            oNotificacion.fechaFinal = (string)this.Invoke(new Func<string>(() => txtFechaFinal.Value.ToString("yyyy-MM-dd")));
            // A 0 result shows the count of Globales.listaNotificaciones and paints status strip
            // item 7 light red; any other result shows zero and paints it green.
            if (oNotificacion.ObtenerNotificaciones() == 0)
            {
                // The text is built on the worker thread, and only the assignment to the label is
                // marshalled with Invoke.
                string textoNotificaciones = "Notificaciones (" + Globales.listaNotificaciones.Count().ToString() + ")";
                this.Invoke(new Action(() => lblNotificaciones.Text = textoNotificaciones));
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(255, 128, 128), 7);
            }
            else
            {
                this.Invoke(new Action(() => lblNotificaciones.Text = "Notificaciones (0)"));
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(0, 192, 0), 7);
            }
        }

        /// <summary>
        /// abrir la ventana frmEnviar, donde se validara los manejos del pedido que se esta recibiendo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstPedidos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens a new frmEnviar with origen 0 for the first selected item; with nothing
            // selected, only the cursor changes.
            Cursor.Current = Cursors.WaitCursor;
            if (lstPedidos.SelectedItems.Count > 0)
            {
                enviar = new frmEnviar();
                enviar.origen = 0;
                // Arguments come from the item built in buscarEnvios: Text is idPedido, subitems 2
                // to 5 are parsed as the user and branch ids, subitem 6 is tipo, and Tag holds
                // estatusEnvio. The 3 and the three empty strings are fixed for this call, and
                // int.Parse throws if an id cell is not a whole number.
                enviar.Inicializar(lstPedidos.SelectedItems[0].Text,
                    Globales.CadenaVacia, Globales.CadenaVacia, Globales.CadenaVacia, 3, int.Parse(lstPedidos.SelectedItems[0].SubItems[2].Text),
                    int.Parse(lstPedidos.SelectedItems[0].SubItems[3].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[4].Text),
                    int.Parse(lstPedidos.SelectedItems[0].SubItems[5].Text), lstPedidos.SelectedItems[0].SubItems[6].Text, (int)lstPedidos.SelectedItems[0].Tag);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// buscar los pedidos que han sido enviados a la sucursal
        /// su resultado queda almacenado en una tabla (rows)
        /// </summary>
        private void buscaPedidosEnviadosRecibidos()
        {
            //PONER LA IMAGEN DE CARGAR Y BLOQUEAR EL BOTON ACTUALIZAR MIENTRAS SE REALIZA LA BUSQUEDA DE LOS PEDIDOS
            imgCargar.Visible = true;//VISUALIZAR LA IMAGEN DE CARGA MIENTRAS SE PROCESA LA PETICION
            btnActualizar.Enabled = false;//DESHABILITAR EL BOTON DE ACTUALIZAR, PARA QUE NO SE HAGAN MULTIPLES PETICIONES.
            // The loading image is centered after it is made visible, then the search starts.
            Globales.centrarControl(imgCargar);
            //CONTROL BEGIN INVOKE para busquedas des pedidos en diferentes hilos
            delegados.llamadaBuscaRecepcionPedidos = new Delegados.LlamadaBuscaRecepcionPedidos(buscarEnvios);
            delegados.asyncrona = delegados.llamadaBuscaRecepcionPedidos.BeginInvoke(ar =>
            {
                // This callback runs off the UI thread after buscarEnvios ends, so the button is
                // re-enabled and the image hidden through delegados rather than set directly.
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizar, null, true, null);//habilitar el boton actualizar
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, null);

        }

        /// <summary>
        /// actualizar la lista de pedidos manualmente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            // Same path as a timer tick, so obteniendoPedidos checks for a running migration
            // before starting the search.
            obteniendoPedidos();
        }

        /// <summary>
        /// buscar pedidos que no han sido recibidos por la sucursal y ocultarlos
        /// mientras se estan actualizando
        /// </summary>
        private void obteniendoPedidos()
        {
            // Nothing is searched while a migration is running. The flag is read at call time, so
            // the next tick or click tries again.
            if (Globales.seEstaMigrando.Equals(false))//validar que no se este haciendo una migracion
            {
                // seActualizanPedidos is raised around the call that starts the search. That call
                // returns once the background work is queued, so the flag is lowered again before
                // buscarEnvios has finished.
                Globales.seActualizanPedidos = true;
                Globales.ocultarMensaje(lblMensaje);
                buscaPedidosEnviadosRecibidos();
                Globales.seActualizanPedidos = false;
            }
        }

        /// <summary>
        /// abrir la ventana frmEnviar en modo de solo lectura
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstEnvios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens a new frmEnviar with origen 1 for an item in lstEnvios, the rows not marked
            // received. The accept and view buttons are hidden before Inicializar runs, so the
            // window opens without them.
            Cursor.Current = Cursors.WaitCursor;
            if (lstEnvios.SelectedItems.Count > 0)
            {
                enviar = new frmEnviar();
                enviar.origen = 1;
                //no quiero que se visualicen los botones btnaceptar y btnvisualizar porque al no recibir,  no puede visualizar
                enviar.btnAceptar.Visible = false;
                enviar.btnVisualizar.Visible = false;
                // Uses the same column indexes as lstPedidos, since buscarEnvios builds both lists
                // with the same layout.
                enviar.Inicializar(lstEnvios.SelectedItems[0].Text,
                    Globales.CadenaVacia, Globales.CadenaVacia, Globales.CadenaVacia, 3, int.Parse(lstEnvios.SelectedItems[0].SubItems[2].Text),
                    int.Parse(lstEnvios.SelectedItems[0].SubItems[3].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[4].Text),
                    int.Parse(lstEnvios.SelectedItems[0].SubItems[5].Text), lstEnvios.SelectedItems[0].SubItems[6].Text, (int)lstEnvios.SelectedItems[0].Tag);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// abrir la ventana de actualizacion de precios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void actualizacionDePreciosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the price update window with the same reuse-or-create lookup.
            Cursor.Current = Cursors.WaitCursor;
            frmActualizarPrecios a = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmActualizarPrecios)
                {
                    a = (frmActualizarPrecios)f;
                    break;
                }
            }

            if (a != null)
            {
                a.Show();
                a.WindowState = FormWindowState.Normal;
                a.Focus();
            }
            else
            {
                actualizaPrecios = new frmActualizarPrecios();
                actualizaPrecios.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        #region modulo de descuento
        /// <summary>
        /// validar que solo se aceptan numeros, y hacer verifiaciones acerca del porcentaje
        /// que intenta aplicar el usuario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is handed to Globales.soloNumeros, which receives the text box as well
            // as the key event.
            Globales.soloNumeros(e, txtDescuento);
        }

        /// <summary>
        /// validar caracteres especiales y solo numeros para el textbox del ticket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Two filters run in turn on the same key event: special characters first, then the
            // numeric check.
            Globales.validaCaracteresEspeciales(e);
            Globales.Numeros(e);
        }

        /// <summary>
        /// aplicar el descuento al presionar enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDescuento_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare Enter (Keys.Return has the same value
            // as Keys.Enter) applies the discount; Shift+Enter does not.
            if (e.KeyData == Keys.Return)
            {
                calcularDescuento();
            }
        }
        #endregion
        #region atajos toolbux
        private void btnAcciones_Click(object sender, EventArgs e)
        {
        }

        //ir a acerca de 
        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new info window is created on each click and shown modally, so this handler waits
            // until it is closed.
            frmInfo info = new frmInfo();
            info.ShowDialog();
        }

        //click toolbux productos
        private void toolStripStatusLabel5_Click(object sender, EventArgs e)
        {
            // The status bar shortcuts here call the menu handlers with null sender and event
            // args, so those handlers must not depend on either.
            productosToolStripMenuItem_Click(null, null);
        }
        //CLICK TOOLBUX PROVEEDORES
        private void toolStripStatusLabel8_Click(object sender, EventArgs e)
        {
            provedoresToolStripMenuItem_Click(null, null);
        }
        //CLICK TOOLBUX CLIENTES
        private void toolStripStatusLabel7_Click(object sender, EventArgs e)
        {
            clientesToolStripMenuItem_Click(null, null);
        }
        //clic toolux nueva factura
        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            nuevaFacturaToolStripMenuItem_Click(null, null);
        }
        //clic toolbux nuevo pedido
        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            nuevoPedidoToolStripMenuItem_Click(null, null);
        }
        //clic toolbux verifica precio
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            verificaPrecioToolStripMenuItem_Click(null, null);
        }


        #endregion

        /// <summary>
        /// Opens the branch changes window with the same reuse-or-create lookup.
        /// </summary>
        private void obtenerCambiosDeSucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCambiosSucursales fCambios = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCambiosSucursales)
                {
                    fCambios = (frmCambiosSucursales)f;
                    break;
                }
            }

            if (fCambios != null)
            {
                fCambios.Show();
                fCambios.WindowState = FormWindowState.Normal;
                fCambios.Focus();
            }
            else
            {
                cambiosSucursales = new frmCambiosSucursales();
                cambiosSucursales.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Globales.TipoOrden is set to 0 before abreOden, which works with whatever type the
        /// caller last set.
        /// </summary>
        private void ordenDeCompraToolStripMenuItem_Click(object sender,EventArgs e)
        {
            Globales.TipoOrden = 0;//Orden de compra
            abreOden();
        }

        /// <summary>
        /// Reuse-or-create for the purchase order window. A reused window gets prepararTipoOrden
        /// first, after the caller has set Globales.TipoOrden, and is then restored and focused; a
        /// new window is shown owned by this form with no extra call here.
        /// </summary>
        private void abreOden() {
            Cursor.Current = Cursors.WaitCursor;
            frmOrdenCompra oFrmOrden = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmOrdenCompra)
                {
                    oFrmOrden = (frmOrdenCompra)f;
                    break;
                }
            }

            if (oFrmOrden != null)
            {
                oFrmOrden.prepararTipoOrden();
                oFrmOrden.Show();
                oFrmOrden.WindowState = FormWindowState.Normal;
                oFrmOrden.Focus();
            }
            else
            {
                this.ordenCompra = new frmOrdenCompra();
                this.ordenCompra.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Pays the current ticket through frmPagar. If the status text already contains Pagado,
        /// the payments window opens and its result is ignored. Otherwise, a 0 result from pagar
        /// leads to a sale update with operation 24 over the ticket's date, and the ticket is shown
        /// as paid only if that update also returns 0.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            frmPagar p = new frmPagar();
            // IndexOf matches Pagado anywhere in the label, so any status text containing that
            // word counts as paid.
            if (lblEstatusTicket.Text.IndexOf("Pagado") >= 0)
            {//Si ya esta pagado, mostrar la ventana de pagos pero sin cambiar a estatus cancelado
                // txtTotal and lblTicket are parsed directly, so a non-numeric total or ticket
                // number throws before the window opens.
                p.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text);
            }
            else
            {
                if (p.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text) == 0)
                {
                    oVenta.cadenaInsert = Globales.CadenaVacia;
                    // Start and end dates are the same day, taken from the ticket date text, so
                    // the update covers only that date.
                    oVenta.fechaInicio = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
                    oVenta.fechaFin = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
                    oVenta.Operacion = 24;//Cambiar estatus de venta a pagado
                    // CancelarVenta runs with the Operacion set just above, and the label switches
                    // to paid only when it returns 0.
                    if (oVenta.CancelarVenta() == 0)
                    {
                        cambiarEstatus(3);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a status code to the ticket label's color and text and to the pay button. Codes 1
        /// (Impreso) and 3 (Pagado) enable the button only when permisosUsuario contains 666777;
        /// codes 2 and 10 disable it; any other code leaves everything unchanged. Case 3 renames
        /// the button Pagos, and case 1 sets &amp;Pagar, where &amp; makes P its access key.
        /// </summary>
        private void cambiarEstatus(Int32 estatus)
        {
            switch (estatus)
            {
                case 1:
                    lblEstatusTicket.BackColor = Color.Yellow;
                    lblEstatusTicket.Text = "Impreso";
                    btnPagar.Enabled = (Globales.permisosUsuario.Contains("666777") ? true : false);
                    btnPagar.Text = "&Pagar";
                    break;
                case 2:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "Cancelado";
                    btnPagar.Enabled = false;
                    break;
                case 3:
                    lblEstatusTicket.BackColor = Color.Green;
                    lblEstatusTicket.Text = "Pagado";
                    btnPagar.Text = "Pagos";
                    btnPagar.Enabled = (Globales.permisosUsuario.Contains("666777") ? true : false);
                    break;
                case 10:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "No encontrado";
                    btnPagar.Enabled = false;
                    break;
            }

            // For a ticket number above 0, Venta.buscarVentaAtipica is then called with the label
            // and the text the switch just set; int.Parse throws if lblTicket does not hold a
            // number.
            if (Int32.Parse(lblTicket.Text) > 0)
            {
                Venta.buscarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), lblEstatusTicket,lblEstatusTicket.Text);
            }
        }

        /// <summary>
        /// Opens the movements report with the same reuse-or-create lookup.
        /// </summary>
        private void deMovimientosToolStripMenuItem_Click(object sender, EventArgs e){
            Cursor.Current = Cursors.WaitCursor;
            frmReporteDeMovimientos oFrmMovimientos = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmReporteDeMovimientos)
                {
                    oFrmMovimientos = (frmReporteDeMovimientos)f;
                    break;
                }
            }

            if (oFrmMovimientos != null)
            {
                oFrmMovimientos.Show();
                oFrmMovimientos.WindowState = FormWindowState.Normal;
                oFrmMovimientos.Focus();
            }
            else
            {
                reporteDeMovimientos = new frmReporteDeMovimientos();
                reporteDeMovimientos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the general parameters window with the same reuse-or-create lookup.
        /// </summary>
        private void parametrosGeneralesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmParametrosGenerales fParametros = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmParametrosGenerales)
                {
                    fParametros = (frmParametrosGenerales)f;
                    break;
                }
            }

            if (fParametros != null)
            {
                fParametros.Show();
                fParametros.WindowState = FormWindowState.Normal;
                fParametros.Focus();
            }
            else
            {
                parametrosGenerales = new frmParametrosGenerales();
                parametrosGenerales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the purchase calendar with the same reuse-or-create lookup.
        /// </summary>
        private void calendarioDeComprasToolStripMenuItem_Click(object sender,EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCalendario cCalendario = null;
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCalendario)
                {
                    cCalendario = (frmCalendario)f;
                    break;
                }
            }

            if (cCalendario != null)
            {
                cCalendario.Show();
                cCalendario.WindowState = FormWindowState.Normal;
                cCalendario.Focus();
            }
            else
            {
                calendario = new frmCalendario();
                calendario.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }
    }

}
