/*
 * Menu, click and key handlers of the point-of-sale form. Most menu items share one
 * single-instance pattern: OwnedForms is scanned for a window of the target type, which is
 * restored and focused if found, or else created, kept in a form field and shown with this form as
 * owner. A report of sent orders is built from listaPedidosEnviados, filtered by payment date, and
 * printed through Crystal Reports, with two helpers turning branch and status codes into text.
 * Other handlers clear the status message, gate panel recoloring behind a permission code, wrap
 * order descriptions into 30-character lines for balloon tooltips, and route ticket
 * transformation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using System.Xml.Serialization;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SelbeFen;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using SelbeFen.Formularios;



namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Opens the purchase-order report window and keeps it to one instance. If an owned
        /// frmReporteOrdenCompra already exists, it is shown, set back to Normal state and focused.
        /// Otherwise a new one is created and shown with this form as owner, which is what lets the
        /// next scan find it. The menu handlers below repeat these same scan, restore or create
        /// steps for other window types.
        /// </summary>
        private void ordenDeCompraToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmReporteOrdenCompra fhijo = null;
            // The first owned window that is a frmReporteOrdenCompra wins; break ends the scan
            // there.
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmReporteOrdenCompra)
                {
                    fhijo = (frmReporteOrdenCompra)hijo;
                    break;
                }
            if (fhijo != null)
            {
                // Show comes first in case the window was hidden; Normal then undoes a minimized
                // or maximized state before focus moves to it.
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                // The field is overwritten with the new instance, and Show(this) adds it to
                // OwnedForms so later clicks reuse it instead of opening a second copy.
                reporteOrdenCompra = new frmReporteOrdenCompra();
                reporteOrdenCompra.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same single-instance opener for the counting calendar window; a newly created one is
        /// kept in calendarioConteo.
        /// </summary>
        private void calendarioDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCalendarioConteo fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmCalendarioConteo)
                {
                    fhijo = (frmCalendarioConteo)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                calendarioConteo = new frmCalendarioConteo();
                calendarioConteo.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Marks the current ticket through Venta.marcarVentaAtipica, but only after a user gets
        /// past the authentication dialog.
        /// </summary>
        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // idUsuarioCancela and nombreUsuarioShow go to Inicializar by ref, so whatever it
            // leaves in them is what marcarVentaAtipica receives below.
            autenticar = new frmAuntenticar();
            string nombreUsuarioShow="";
            int eje = autenticar.Inicializar(ref idUsuarioCancela, ref nombreUsuarioShow, 0);
            // Any result other than 0 drops the dialog reference and leaves the ticket untouched.
            if (eje != 0)
            {
                autenticar= null;
                return;
            }
            // The sale date is sent as fixed year-month-day text with dashes rather than in the
            // picker's display format; the status label and its current text are passed along with
            // it.
            Venta.marcarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), nombreUsuarioShow, idUsuarioCancela, lblEstatusTicket, lblEstatusTicket.Text);
        }

        /// <summary>
        /// Opens the atipica submenu at the pointer when there is a real ticket whose status is not
        /// already marked.
        /// </summary>
        private void lblTicket_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // int.Parse throws unless the label holds a whole number. The > 0 test means a match
            // of ATIPICA at index 0 does not stop the menu; only a match further into the text
            // does.
            if (int.Parse(lblTicket.Text.Trim()) == 0 || lblEstatusTicket.Text.IndexOf("ATIPICA") >0)
            {
                return;
            }

            subMenuAtipica.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
        }


        /// <summary>
        /// Single-instance opener for the product classification window, kept in
        /// clasificarProductos.
        /// </summary>
        private void clasificarProductosAYBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmClasificarProductos fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmClasificarProductos)
                {
                    fhijo = (frmClasificarProductos)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                clasificarProductos = new frmClasificarProductos();
                clasificarProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Single-instance opener for the purchases calendar window, kept in calendarioCompras.
        /// </summary>
        private void calendarioDeComprasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCalendarioCompras fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmCalendarioCompras)
                {
                    fhijo = (frmCalendarioCompras)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                calendarioCompras = new frmCalendarioCompras();
                calendarioCompras.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Single-instance opener for the miscellaneous reports window, kept in reportesVarios.
        /// </summary>
        private void otrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmReportesVarios fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmReportesVarios)
                {
                    fhijo = (frmReportesVarios)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                reportesVarios = new frmReportesVarios();
                reportesVarios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Prints the sent-orders report. An empty listaPedidosEnviados stops here with a message,
        /// before any report object is built.
        /// </summary>
        private void btnImprimirReporte_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            if (listaPedidosEnviados.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No hay registros para generar el reporte", this.Text);
                return;
            }
            // The wait cursor spans the whole build and print. impresionVentaDiariaPdf can still
            // return early when no order falls inside the date range.
            Cursor.Current = Cursors.WaitCursor;
            impresionVentaDiariaPdf();
            Cursor.Current = Cursors.Default;
         
        }
        /// <summary>
        /// Builds a one-table DataSet from the orders whose payment date lies in the picked range.
        /// It then fills the report's formula fields with running totals and a date heading and
        /// sends the report straight to the configured printer. All 13 columns are strings, so
        /// amounts reach the report already as text.
        /// </summary>
        private void impresionVentaDiariaPdf()
        {
            bool graficar = false;
            oReporteVentaDiaria = new reporteRecibidos();
            DataSet ds = new DataSet();
            DataTable t = new DataTable();
            // Three running sums, each parsed with double.Parse under the current culture, which
            // throws on text that is not a number: PorCobrar adds montoAbono, Pagado adds
            // montoRestante and TotalPedidos adds firmas.
            double PorCobrar = 0;
            double Pagado = 0;
            double TotalPedidos = 0;
            t.Columns.Add("fecha", typeof(string));
            t.Columns.Add("idPedido", typeof(string));
            t.Columns.Add("chofer", typeof(string));
            t.Columns.Add("importeNota", typeof(string));
            t.Columns.Add("pagado", typeof(string));
            t.Columns.Add("origen", typeof(string));
            t.Columns.Add("tipoNota", typeof(string));
            t.Columns.Add("feria", typeof(string));
            t.Columns.Add("campo1", typeof(string));
            t.Columns.Add("campo2", typeof(string));
            t.Columns.Add("campo3", typeof(string));
            t.Columns.Add("campo4", typeof(string));
            t.Columns.Add("campo5", typeof(string));
            foreach (pedidosEnviados oPedidos in listaPedidosEnviados)
            {
                // The range is inclusive at both ends and compares parsed values of fechaPago
                // against the pickers' Text. Only matching orders set graficar, and graficar alone
                // decides whether anything prints.
                if (DateTime.Parse(oPedidos.fechaPago) >= DateTime.Parse(txtFechaInicial.Text) && DateTime.Parse(oPedidos.fechaPago) <= DateTime.Parse(txtFechaFinal.Text))
                {
                    graficar = true;
                    // Example: two matching orders with montoAbono 100 and 50.5 leave PorCobrar at
                    // 150.5.
                    PorCobrar += double.Parse(oPedidos.montoAbono);
                    Pagado += double.Parse(oPedidos.montoRestante);
                    TotalPedidos += double.Parse(oPedidos.firmas);
                    // Values must follow the Columns.Add order above. importeNota gets firmas,
                    // pagado gets montoAbono, origen gets the branch name and feria is blank.
                    // campo1 gets montoRestante, campo2 fechaPago and campo3 the status word,
                    // while campo4 and campo5 are blank.
                    t.Rows.Add(oPedidos.fecha, oPedidos.idPedido, oPedidos.chofer, oPedidos.firmas, oPedidos.montoAbono, obtenerSucursal(oPedidos.idSucursalOrigen),
                        oPedidos.tipo, "", oPedidos.montoRestante, oPedidos.fechaPago,
                        estatusPedidoEnviado(oPedidos.pagado), "", "");
                }
            }

            
            // When nothing matched, the report object is dropped and no print is attempted.
            if (!graficar)
            {
                MessageBox.Show("No hay registros para imprimir.", this.Text);
                oReporteVentaDiaria = null;
                return;
            }
            ds.Tables.Add(t);
            // Values are wrapped in single quotes so the report reads them as text literals. N
            // formatting follows the current culture, so 1234.5 prints as 1,234.50 where comma
            // groups thousands and dot marks decimals. The pairing: totalPorCobrar is fed from
            // Pagado (the montoRestante sum) and totalPagado from PorCobrar (the montoAbono sum).
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPorCobrar"].Text = "'" + Pagado.ToString("N") + "'";
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPagado"].Text = "'" + PorCobrar.ToString("N") + "'";
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPedidos"].Text = "'" + TotalPedidos.ToString("N") + "'";
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalReporte"].Text = "''";
            string fechasCabecera = "";
            // Comparing .Date ignores time parts, so the same day on both pickers gives a
            // single-date heading; otherwise the heading shows a from-to range.
            if (txtFechaInicial.Value.Date == txtFechaFinal.Value.Date)
                fechasCabecera = "Fecha del reporte: " + txtFechaInicial.Value.ToShortDateString();
            else
                fechasCabecera = "Rango del reporte: " + txtFechaInicial.Value.ToShortDateString() + " - " + txtFechaFinal.Value.ToShortDateString();

            oReporteVentaDiaria.DataDefinition.FormulaFields["rangoFechas"].Text = "'" + fechasCabecera + "'";
            // Data is bound once the table holds every matching row and the formula fields are
            // set.
            oReporteVentaDiaria.SetDataSource(ds);

            PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
            
            PrinterSettings printerSettings = new PrinterSettings();
            // The target printer comes from Globales.listaImpresoras under the
            // impresoraPresupuesto key.
            printerSettings.PrinterName = Globales.listaImpresoras["impresoraPresupuesto"];
            PageSettings pS = new PageSettings(printerSettings);
            // Margins are set both on the PageSettings handed to PrintToPrinter and, through
            // PageMargins, on the report's own print options.
            PageSettings pageSettings = new PageSettings(printerSettings); // Crate the new page setting to set the margins
            pageSettings.Margins.Left = 1;            
            pageSettings.Margins.Top = 0;
            pageSettings.Margins.Right = 1;
            pageSettings.Margins.Bottom = 1;
            PageMargins margins = new PageMargins(1, 0, 1,1);
            
            oReporteVentaDiaria.PrintOptions.ApplyPageMargins(margins);
            // Prints directly, with no viewer or print dialog shown.
            oReporteVentaDiaria.PrintToPrinter(printerSettings, pageSettings, false);
        }
        /// <summary>
        /// Maps origin codes "1" to "4" to branch display names for the report's origen column. Any
        /// other code, null included, falls through the switch and yields an empty string.
        /// </summary>
        private string obtenerSucursal(string origen)
        {
            string sucursal = "";
            switch (origen)
            {
                case "1":
                    return "M. Aleman";
                case "2":
                    return "Huinala";
                case "3":
                    return "El Triunfo";
                case "4":
                    return "Cedis";
            }
            return sucursal;
        }
        /// <summary>
        /// Turns a status code from "-1" to "3" into the word shown in the report's campo3 column.
        /// Unknown codes, null included, give an empty string.
        /// </summary>
        private string estatusPedidoEnviado(string idEstatus)
        {
            string estatus = "";
            switch (idEstatus)
            {
                case "-1":
                    estatus = "Cancelado";
                    break;
                case "0":
                    estatus = "Por Cobrar";
                    break;
                case "1":
                    estatus = "Pago parcial";
                    break;
                case "2":
                    estatus = "Pagado";
                    break;
                case "3":
                    estatus = "Por Firma";
                    break;
                default:
                    estatus = "";
                    break;
            }
            return estatus;
        }

        /// <summary>
        /// A key press here, like a change to any of the date pickers below, clears the status
        /// label so an old message does not sit beside new input.
        /// </summary>
        private void frmPuntoDeVenta_KeyDown(object sender, KeyEventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFechaInicial_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFechaFinal_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFecha_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        /// <summary>
        /// TipoOrden is set to 1 before abreOden is called, so the value is already in place when
        /// the order window opens.
        /// </summary>
        private void ordenDeTraspasoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoOrden = 1;
            abreOden();
        }
        #region NOTIFICACIONES
        /// <summary>
        /// Opens the notifications window only when the shared list has entries, and hands that
        /// list to inicializar.
        /// </summary>
        private void lblNotificaciones_Click(object sender, EventArgs e)
        {
            if (Globales.listaNotificaciones.Count() > 0)
            {
                frmNotificaciones ven = new global::SelbeFen.Formularios.frmNotificaciones();
                ven.inicializar(Globales.listaNotificaciones);
            }
        }
        #endregion
        /// <summary>
        /// Choosing this option goes straight to discount entry.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            mostrarCantidadDescuento();
        }
        /// <summary>
        /// The discount box is emptied, then it and cmdDescuento are shown and the box gets focus.
        /// Totals are recomputed while the box is empty.
        /// </summary>
        private void mostrarCantidadDescuento()
        {
            Globales.ocultarMensaje(lblMensaje);
            txtDescuento.Text = "";
            txtDescuento.Visible = true;
            cmdDescuento.Visible = true;
            txtDescuento.Focus();
            calcularTotales();
        }
        #region LISTA PRODUCTOS Y PEDIDOS
        /// <summary>
        /// Toggles the orders panel: hides it when it is visible, otherwise shows it.
        /// </summary>
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            if (panelPedidos.Visible)
            {
                panelPedidos.Visible = false;
                return;

            }
            panelPedidos.Visible = true;
            
        }
        #endregion
        /// <summary>
        /// Single-instance opener for the automatic update window, kept in actualizacionAutomatica.
        /// </summary>
        private void actualizacionAutomáticaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmActualizacionAutomática fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmActualizacionAutomática)
                {
                    fhijo = (frmActualizacionAutomática)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                actualizacionAutomatica = new frmActualizacionAutomática();
                actualizacionAutomatica.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each recoloring handler returns unless Globales.permisosUsuario contains the string
        /// 9111999. It then hands oColores.cambiarFondo the controls that share one color element,
        /// together with oQueryColores.
        /// </summary>
        private void panel6_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
            {
                return;
            }
            List<Control> panels = new List<Control>();
            panels.Add(panelPrincipal);
            
            oColores.cambiarFondo(Globales.ColorElemento.PANEL_PRINCIPAL, panels,oQueryColores);
        }

        private void panelPedidos_DoubleClick(object sender, EventArgs e)
        {

            if (!Globales.permisosUsuario.Contains("9111999"))
            {
                return;
            }
            List<Control> panels = new List<Control>();
            panels.Add(panelPedidos);

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_PEDIDOS, panels, oQueryColores);
        }

        /// <summary>
        /// Banner and logo go in together, and logoSucursal's handler below sends the same list, so
        /// double-clicking either one recolors both under PANEL_BANNER.
        /// </summary>
        private void panelBanner_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
            {
                return;
            }
            List<Control> panels = new List<Control>();
            panels.Add(panelBanner);
            panels.Add(logoSucursal);

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_BANNER, panels, oQueryColores);
        }

        private void logoSucursal_DoubleClick(object sender, EventArgs e)
        {

            if (!Globales.permisosUsuario.Contains("9111999"))
            {
                return;
            }
            List<Control> panels = new List<Control>();
            panels.Add(panelBanner);
            panels.Add(logoSucursal);

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_BANNER, panels, oQueryColores);
        }
        /// <summary>
        /// principal, lblTicket and panel5 are recolored together as the single PANEL_TICKETS
        /// element.
        /// </summary>
        private void principal_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
            {
                return;
            }
            List<Control> panels = new List<Control>();
            panels.Add(principal);
            panels.Add(lblTicket);
            panels.Add(panel5);

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_TICKETS, panels, oQueryColores);
        }

        /// <summary>
        /// Passes the current sale, the issuer's serie, the literal "T", false and the picked date
        /// to the shared format window opener.
        /// </summary>
        private void btnGeneraFormato_Click(object sender, EventArgs e)
        {
            Globales.AbrirVentanaGeneraFormatoFactura(oVenta, Globales.emisor.serie, "T",false,txtFecha.Value);
        }
        /// <summary>
        /// Shows a balloon with details of the first selected order. Subitem 6 leads, subitem 0
        /// follows Número, subitem 8 follows para, and subitem 9 is the description wrapped by
        /// formarCadenaMostrar. The row needs at least ten subitems.
        /// </summary>
        private void lstPedidos_MouseClick(object sender, MouseEventArgs e)
        {
            string mensaje = "";
            if (lstPedidos.SelectedItems.Count > 0)
            {
                mensaje = string.Format("{0} Número {1} para {2}\n\nDescripción del Pedido\n{3}", lstPedidos.SelectedItems[0].SubItems[6].Text, lstPedidos.SelectedItems[0].SubItems[0].Text, 
                    lstPedidos.SelectedItems[0].SubItems[8].Text, formarCadenaMostrar(lstPedidos.SelectedItems[0].SubItems[9].Text));
                mostrarMensaje(mensaje, lstPedidos, e);
            }
        }
        /// <summary>
        /// Same layout for shipments, with subitem 8 following "enviado por".
        /// </summary>
        private void lstEnvios_MouseClick(object sender, MouseEventArgs e)
        {
            string mensaje = "";
            if (lstEnvios.SelectedItems.Count > 0)
            {
                mensaje = string.Format("{0} Número {1} enviado por {2}\n\nDescripción del Pedido\n{3}", lstEnvios.SelectedItems[0].SubItems[6].Text, lstEnvios.SelectedItems[0].SubItems[0].Text,
                    lstEnvios.SelectedItems[0].SubItems[8].Text, formarCadenaMostrar(lstEnvios.SelectedItems[0].SubItems[9].Text));
                mostrarMensaje(mensaje, lstEnvios, e);
            }
        }


        /// <summary>
        /// Breaks text into 30-character lines. Example with length 65: numGrupos is 2 and residuo
        /// is 5. The loop emits characters 0-29 and 30-59, each followed by a newline, and
        /// indiceTermino ends at 60, where the last 5 are appended without a newline. Text shorter
        /// than 30, empty included, comes back unchanged. A length that is an exact multiple of 30
        /// ends with a newline. A null argument throws at mensaje.Length.
        /// </summary>
        private string formarCadenaMostrar(string mensaje) {
            string men = mensaje;
            int numGrupos = mensaje.Length / 30;
            int residuo = mensaje.Length % 30;
            int indiceInicio = 0;
            int indiceTermino = 30;
            if (numGrupos > 0)
            {
                men = "";
                for (int i = 1; i <= numGrupos; i++)
                {
                    men = men + mensaje.Substring(indiceInicio, 30) + "\n";
                    // Offsets move only between chunks, so after the loop indiceTermino points
                    // just past the last full chunk, which is where the remainder starts.
                    if (i < numGrupos)
                    {
                        indiceInicio += 30;
                        indiceTermino += 30;
                    }
                }
                if (residuo > 0)
                {
                    men += mensaje.Substring(indiceTermino, residuo);
                }
            }
            return men;
        }
        /// <summary>
        /// The tooltip is rebuilt on every click: the old one is disposed and a new balloon with no
        /// initial delay is created. It is shown first with a 5 ms duration, then at the pointer
        /// position for 5000 ms.
        /// </summary>
        private void mostrarMensaje(string mensaje, ListView lista, MouseEventArgs e)
        {
            tt.Dispose();
            tt = new ToolTip();
            tt.InitialDelay = 0;
            tt.IsBalloon = true;
            tt.Show(mensaje, this, 5);
            tt.Show(mensaje, this, new Point(Cursor.Position.X, Cursor.Position.Y), 5000);
        }
        /// <summary>
        /// Only column 1 of productos accepts edits; an edit in any other column is canceled before
        /// it starts.
        /// </summary>
        private void productos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != 1)
                e.Cancel = true;
        }


        /// <summary>
        /// Public switch for timerPedidos, so code outside this form can pause or resume it.
        /// </summary>
        public void cambiaEstatusTimer(bool activado)
        {
            timerPedidos.Enabled = activado;
        }
        /// <summary>
        /// Needs at least one product row. frmTransformarTicket.inicializar returns the chosen
        /// target, and each window opener is called with true. VENTANA_MAYOREOS, and any value not
        /// listed, does nothing.
        /// </summary>
        private void btnTransformar_Click(object sender, EventArgs e)
        {
            if (productos.Rows.Count == 0)
            {
                Globales.establecerMensaje(lblMensaje, "No se han especificado Productos.", txtCodigo);
                return;
            }

            frmTransformarTicket oFrmTransforma = new frmTransformarTicket();
            switch(oFrmTransforma.inicializar()){
                case Globales.TransformarProductosTicket.VENTANA_PEDIDOS:
                    abrirVentanaPedidos(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_CREDITOS:
                    abrirVentanaCreditos(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO:
                    abrirVentanaNotasSinEnvio(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_MAYOREOS:
                    break;
            }
        }
        
        #region TRANSPORTES
        /// <summary>
        /// Single-instance opener for the trucks window, kept in camiones.
        /// </summary>
        private void camionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCamiones fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmCamiones)
                {
                    fhijo = (frmCamiones)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                camiones = new frmCamiones();
                camiones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Single-instance opener for the transport expenses window, kept in gastosCamiones.
        /// </summary>
        private void gastosTransporteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmGastosCamiones fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmGastosCamiones)
                {
                    fhijo = (frmGastosCamiones)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                gastosCamiones = new frmGastosCamiones();
                gastosCamiones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Single-instance opener for the truck maintenance window, kept in frmMantenimiento.
        /// </summary>
        private void manToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMantenimientoCamiones fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmMantenimientoCamiones)
                {
                    fhijo = (frmMantenimientoCamiones)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                frmMantenimiento = new frmMantenimientoCamiones();
                frmMantenimiento.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Single-instance opener for the credit statement window, kept in estadoCuentaCredito.
        /// </summary>
        private void créditosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmEstadoCuentaCreditos fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmEstadoCuentaCreditos)
                {
                    fhijo = (frmEstadoCuentaCreditos)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                estadoCuentaCredito = new frmEstadoCuentaCreditos();
                estadoCuentaCredito.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void imgCargar_Click(object sender, EventArgs e)
        {

        }

        private void lblTicket_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTicket_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-instance opener for the payroll window, kept in sueldos.
        /// </summary>
        private void sueldosYSalariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmSueldosSalarios fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmSueldosSalarios)
                {
                    fhijo = (frmSueldosSalarios)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                sueldos = new frmSueldosSalarios();
                sueldos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Starts login only while nobody is logged in; clicking the name during a session does
        /// nothing.
        /// </summary>
        private void lblNombreUsuario_Click(object sender, EventArgs e)
        {
            if (!Globales.Logueado)
            {
                iniciarSesion();
            }

        }

        /// <summary>
        /// An empty code opens the shortages window without a product preselected by this form.
        /// </summary>
        private void faltantesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abreFaltantes("");
        }

        private void productos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking a cell in column 0 opens the shortages window with that row's code.
        /// RowIndex -1 is the header row and is ignored. The cursor is reset here because
        /// abreFaltantes sets the wait cursor and does not reset it.
        /// </summary>
        private void productos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
            if(e.ColumnIndex==0 && e.RowIndex>=0)
            {                
               string codigo=productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
               abreFaltantes(codigo);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Single-instance opener for frmFaltantes. codigo is assigned only when a new window is
        /// created; an already open window is brought forward with whatever codigoInterno it
        /// already had.
        /// </summary>
        private void abreFaltantes(string codigo)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmFaltantes fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmFaltantes)
                {
                    fhijo = (frmFaltantes)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                faltantes = new frmFaltantes();
                faltantes.codigoInterno = codigo;  
                faltantes.Show(this);
            }
        }

        private void prestamoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single-instance opener for the loan window, kept in prestamo.
        /// </summary>
        private void prestamoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrestamo fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmPrestamo)
                {
                    fhijo = (frmPrestamo)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                prestamo = new frmPrestamo();
                prestamo.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Character filtering for txtCodigo and txtAtiende is done by
        /// Globales.validaCaracteresEspeciales, which receives the key event itself.
        /// </summary>
        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtAtiende_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// Single-instance opener for the return vouchers window, kept in vales.
        /// </summary>
        private void devolucionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmValesDevoluciones fhijo = null;
            foreach (Form hijo in this.OwnedForms)
                if (hijo is frmValesDevoluciones)
                {
                    fhijo = (frmValesDevoluciones)hijo;
                    break;
                }
            if (fhijo != null)
            {
                fhijo.Show();
                fhijo.WindowState = FormWindowState.Normal;
                fhijo.Focus();
            }
            else
            {
                vales = new frmValesDevoluciones();
                vales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the PDF manual found in the application's startup folder in frmVisualizaPdf, with
        /// a fixed window caption and title.
        /// </summary>
        private void manualDeUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string manual = System.IO.Path.Combine(Application.StartupPath, "ManualSistemaSelbeFen.pdf");
            Cursor.Current = Cursors.WaitCursor;
            frmVisualizaPdf ven = new frmVisualizaPdf();
            ven.Text = "Sistema El Tornillo";
            ven.inicializar(manual, "Manual de Usuario");
            Cursor.Current = Cursors.Default;
        }


        private void iniciarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iniciarSesion();
        }

        private void cerrarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cerrarSesion();
        }


        /// <summary>
        /// Public so other code can set this window's caption.
        /// </summary>
        public void cambiarTextoEncabezado(string texto)
        {
            this.Text = texto;
         
        }

        private void listView1_Click(object sender, EventArgs e)
        {
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }
        /// <summary>
        /// Registers eleven status images in listaImagenesEstatus, each under its resource name, so
        /// list items can pick an image by that key string.
        /// </summary>
        private void llenarListaImagenes()
        {
            listaImagenesEstatus.Images.Add("aborted_anime", Properties.Resources.aborted_anime);
            listaImagenesEstatus.Images.Add("blue_anime", Properties.Resources.blue_anime);

            listaImagenesEstatus.Images.Add("clock_anime", Properties.Resources.clock_anime);

            listaImagenesEstatus.Images.Add("dark_grey_anime", Properties.Resources.dark_grey_anime);

            listaImagenesEstatus.Images.Add("disabled_anime", Properties.Resources.disabled_anime);

            listaImagenesEstatus.Images.Add("green_anime", Properties.Resources.green_anime);
            listaImagenesEstatus.Images.Add("grey_anime", Properties.Resources.grey_anime);
            listaImagenesEstatus.Images.Add("light_grey_anime", Properties.Resources.light_grey_anime);
            listaImagenesEstatus.Images.Add("nobuilt_anime", Properties.Resources.nobuilt_anime);

            listaImagenesEstatus.Images.Add("red_anime", Properties.Resources.red_anime);
            listaImagenesEstatus.Images.Add("yellow_anime", Properties.Resources.yellow_anime);
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }
    }
}
