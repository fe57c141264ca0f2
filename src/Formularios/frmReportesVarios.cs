/*
 * Reads a date range, a payment method and a tickets-or-notes choice, runs numbered report
 * operations through one shared Reporte object, and either exports the result to Excel or passes
 * it to a chart form; a separate button prints a blank order form. Load fills idFormaPago and
 * cboFormaPago together, so a combo index doubles as an index into the id list. Each report method
 * sets properties on oReporte, runs the query, and on a return code of 0 copies the shared global
 * result into tablaReporte. Because oReporte is reused, properties a method does not set keep
 * their earlier values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

using SelbeFen.Modulos;
using SelbeFen.Clases;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SelbeFen.Formularios
{
    public partial class frmReportesVarios : Form
    {
        reporteRemision impresion;
        /// <summary>
        /// Parallel to cboFormaPago.Items: position i holds the id for the item shown at index i.
        /// It is filled once, at load.
        /// </summary>
        List<string> idFormaPago = new List<string>();
        /// <summary>
        /// Replaced by a fresh copy after each successful query, so Rows.Clear in the report
        /// methods only empties the previous table.
        /// </summary>
        DataTable tablaReporte = new DataTable();
        /// <summary>
        /// Shared by every report method; the chart overload leaves the dates and idPedido as the
        /// last report set them.
        /// </summary>
        Reporte oReporte = new Reporte();

        public frmReportesVarios()
        {
            InitializeComponent();

            // Applies the PANEL_TICKETS color to the form, the outer group, the print button and
            // the exit button.
            Globales.cambiarColor(new List<Control>() { this, grupoReportesVarios, btnFormatoPedido, button2 }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Prints the blank order form directly, with no preview.
            Cursor.Current = Cursors.WaitCursor;
            imprimirRemision();
            Cursor.Current = Cursors.WaitCursor;
        }

        private void frmReportesVarios_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void imprimirRemision()
        {
            // A new report instance is created for every print.
            impresion = new reporteRemision();

            DataSet ds = new DataSet();
            DataTable tabla = new DataTable();

            // Sixteen string columns; the names must match the fields the report expects.
            tabla.Columns.Add("hoja", typeof(System.String));
            tabla.Columns.Add("telefonoCliente", typeof(System.String));
            tabla.Columns.Add("nombreCliente", typeof(System.String));
            tabla.Columns.Add("atendido", typeof(System.String));
            tabla.Columns.Add("recibe", typeof(System.String));
            tabla.Columns.Add("direccion", typeof(System.String));
            tabla.Columns.Add("referencias", typeof(System.String));
            tabla.Columns.Add("idPedido", typeof(System.String));
            tabla.Columns.Add("codigoProducto", typeof(System.String));
            tabla.Columns.Add("cantidad", typeof(System.String));
            tabla.Columns.Add("descripcion", typeof(System.String));
            tabla.Columns.Add("precioUnitario", typeof(System.String));
            tabla.Columns.Add("importe", typeof(System.String));
            tabla.Columns.Add("total", typeof(System.String));
            tabla.Columns.Add("fecha", typeof(System.String));
            tabla.Columns.Add("hora", typeof(System.String));

            // i runs from 0 to 14 inclusive, so 15 rows are added, each with 16 empty strings (one
            // per column), giving fifteen blank lines on the printed form.
            for (int i = 0; i <= 14; i++)
            {
                tabla.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }

            ds.Tables.Add(tabla);
            impresion.SetDataSource(ds);
            // Formula text is a Crystal formula, so values go between single quotes to form string
            // literals; '' is an empty string.
            impresion.DataDefinition.FormulaFields["celular"].Text = "''";
            impresion.DataDefinition.FormulaFields["entreCalles"].Text = "''";
            // Configuration text is inserted between the quotes as is.
            impresion.DataDefinition.FormulaFields["tituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["tituloEmpresa"] + "'";
            impresion.DataDefinition.FormulaFields["subTituloEmpresa"].Text = "'" + Globales.listaMensajesConfiguracion["subTituloEmpresa"] + "'";
            impresion.DataDefinition.FormulaFields["direccion"].Text = "'" + Globales.listaMensajesConfiguracion["direccion"] + "'";
            impresion.DataDefinition.FormulaFields["municipio"].Text = "'" + Globales.listaMensajesConfiguracion["municipio"] + "'";
            impresion.DataDefinition.FormulaFields["rfc"].Text = "'" + Globales.listaMensajesConfiguracion["rfc"] + "'";
            impresion.DataDefinition.FormulaFields["esFrente"].Text = "''";


            PrintLayoutSettings settings = new PrintLayoutSettings();

            System.Drawing.Printing.PrinterSettings impresora = new System.Drawing.Printing.PrinterSettings();
            // The printer comes from the impresoraRemision entry in the global printer list.
            impresora.PrinterName = Globales.listaImpresoras["impresoraRemision"];
            System.Drawing.Printing.PageSettings PageSettings = new System.Drawing.Printing.PageSettings(impresora);

            // System.Drawing margins are in hundredths of an inch: 1 on left, right and bottom, 0
            // on top.
            System.Drawing.Printing.PageSettings hojaConfigurada = new System.Drawing.Printing.PageSettings(impresora);
            hojaConfigurada.Margins.Left = 1;
            hojaConfigurada.Margins.Top = 0;
            hojaConfigurada.Margins.Right = 1;
            hojaConfigurada.Margins.Bottom = 1;

            // Uses the same 1, 0, 1, 1 values in left, top, right, bottom order, applied to the
            // report's own print options.
            CrystalDecisions.Shared.PageMargins margenes = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);

            impresion.PrintOptions.ApplyPageMargins(margenes);

            impresion.PrintToPrinter(impresora, hojaConfigurada, false);
        }

        private void frmReportesVarios_Load(object sender, EventArgs e)
        {
            // Must run before any report, because the report methods index idFormaPago by the
            // combo selection.
            llenarCatalogoFormas();
            // Index 0 is the first item, "Ultimos 7 días", which button3_Click maps to
            // ULTIMOS_SIETE_DIAS.
            cboPeriodoGrafica.SelectedIndex = 0;
        }

        private void llenarCatalogoFormas()
        {
            Globales.oQuery.Limpiar();

            // A return of 0 is treated as success; ordering by idTipoPago fixes the order shared
            // by the list and the combo.
            if (Globales.oQuery.EjecutarSelect("select * from tipospago order by idTipoPago;") == 0)
            {
                foreach (DataRow item in Globales.oQuery.Resultado.Rows)
                {
                    // Both collections are appended in the same loop, so they stay aligned.
                    idFormaPago.Add(item["idTipoPago"].ToString());
                    cboFormaPago.Items.Add(item["descripcion"].ToString());
                }
                // Selects the first payment method so the report methods always have an index to
                // read.
                cboFormaPago.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("No se encontró el Catálogo de formas de pago.", Text);
            }
        }

        private void btnFormasPago_Click(object sender, EventArgs e)
        {
            // Operation 39 is the payment-method report; the strings name the file, the sheet and
            // the header.
            generarReporte(39, "ReporteFormasPago", "Forma de Pago", "Reporte de Formas de Pago");
        }

        /// <summary>
        /// Fills oReporte from the form, runs ReporteTickets, and exports the result to Excel.
        /// Dates are sent as yyyy-MM-dd, so the 5th of March becomes "…-03-05".
        /// </summary>
        private void generarReporte(int operacion, string nombreArchivo, string nombreHoja, string encabezadoGeneral)
        {
            Cursor.Current = Cursors.WaitCursor;
            //-------Se ajustan los parametros para armar el reporte
            oReporte.Operacion = operacion;
            oReporte.FechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            // The selected payment id goes into the property named idPedido.
            oReporte.idPedido = int.Parse(idFormaPago[cboFormaPago.SelectedIndex]);
            // The sucursal app setting must be an integer; if it is missing or not numeric, this
            // line throws.
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            // 0 selects tickets and 1 selects notes.
            oReporte.idLinea = rdioTicket.Checked ? 0 : 1;
            //---------Se limpian los resultados anteriores de la tabla para evitar errores
            tablaReporte.Rows.Clear();

            if (oReporte.ReporteTickets() == 0)
            {
                // Copy detaches the data from the shared global query object, which later queries
                // overwrite.
                tablaReporte = Globales.oQueryReportes.Resultado.Copy();
                Globales.exportarExcelArchivoGeneral(tablaReporte, nombreArchivo, nombreHoja, null, "", encabezadoGeneral);
            }
            else
            {
                MessageBox.Show("No se encontró Información con los datos especificados.", this.Text);
            }
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Same steps as generarReporte, but it calls ReporteEnvios and reads the result from
        /// Globales.oQueryInternet instead of oQueryReportes.
        /// </summary>
        private void generarReporteEnvios(int operacion, string nombreArchivo, string nombreHoja, string encabezadoGeneral)
        {
            Cursor.Current = Cursors.WaitCursor;
            //-------Se ajustan los parametros para armar el reporte
            oReporte.Operacion = operacion;
            oReporte.FechaInicio = txtFechaInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = txtFechaFin.Value.ToString("yyyy-MM-dd");
            oReporte.idPedido = int.Parse(idFormaPago[cboFormaPago.SelectedIndex]);
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            oReporte.idLinea = rdioTicket.Checked ? 0 : 1;
            //---------Se limpian los resultados anteriores de la tabla para evitar errores
            tablaReporte.Rows.Clear();

            if (oReporte.ReporteEnvios() == 0)
            {
                tablaReporte = Globales.oQueryInternet.Resultado.Copy();
                Globales.exportarExcelArchivoGeneral(tablaReporte, nombreArchivo, nombreHoja, null, "", encabezadoGeneral);
            }
            else
            {
                MessageBox.Show("No se encontró Información con los datos especificados.", this.Text);
            }
            Cursor.Current = Cursors.WaitCursor;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Operation 40 is the lost-sales-by-customer report.
            generarReporte(40, "ReportePerdidaVentaCliente", "Perdida Venta", "REPORTE DE ANÁLISIS DE PÉRDIDA DE VENTAS POR CLIENTE");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            int operacion = 0;
            string nombreArchivo = "";

            // The cast depends on the combo items staying in the same order as the
            // Reporte.PeriodoGrafica values.
            switch ((Reporte.PeriodoGrafica)cboPeriodoGrafica.SelectedIndex)
            {
                case Reporte.PeriodoGrafica.ULTIMOS_SIETE_DIAS:
                    // Tickets use 41–43 and notes use 45–47, so each period's notes operation is
                    // the tickets one plus 4.
                    operacion = rdioTicket.Checked ? 41 : 45;
                    nombreArchivo = "Grafica de los ultimos siete días";
                    break;

                case Reporte.PeriodoGrafica.ULTIMAS_CUATRO_SEMANAS:
                    operacion = rdioTicket.Checked ? 42 : 46;
                    nombreArchivo = "Grafica de las ultimas cuatro semanas";
                    break;

                case Reporte.PeriodoGrafica.ULTIMOS_SEIS_MESES:
                    operacion = rdioTicket.Checked ? 43 : 47;
                    nombreArchivo = "Grafica de los ultimos seis meses";
                    break;
            }

            // The two-argument overload draws a chart, and nombreArchivo becomes the chart title.
            generarReporte(operacion, nombreArchivo);
        }

        /// <summary>
        /// Sets only the operation, the branch and the ticket/note line; the operation number
        /// itself carries the period.
        /// </summary>
        private void generarReporte(int operacion, string tituloGrafica)
        {
            Cursor.Current = Cursors.WaitCursor;
            //-------Se ajustan los parametros para armar el reporte
            oReporte.Operacion = operacion;
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            oReporte.idLinea = rdioTicket.Checked ? 0 : 1;
            //---------Se limpian los resultados anteriores de la tabla para evitar errores
            tablaReporte.Rows.Clear();

            if (oReporte.ReporteTickets() == 0)
            {
                tablaReporte = Globales.oQueryReportes.Resultado.Copy();
            }
            else
            {
                MessageBox.Show("No se encontró Información con los datos especificados.", this.Text);
                // Returning here skips creating the chart when there is no data.
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            // The chart form receives this form and the copied table, and is disposed as soon as
            // crearGrafica returns.
            frmGrafica grafica = new frmGrafica();
            grafica.crearGrafica(this, tituloGrafica, tablaReporte);
            grafica.Dispose();
        }

        private void btnSeguimientoPedidos_Click(object sender, EventArgs e)
        {
            // Operation 48 goes through the ticket query path.
            generarReporte(48, "ReporteSeguimientoPedidos", "Seguimiento a Pedidos", "Reporte de Seguimiento de Pedidos");
        }

        private void btnSeguimientoEnvios_Click(object sender, EventArgs e)
        {
            // Operation 49 goes through the shipment query path, generarReporteEnvios.
            generarReporteEnvios(49, "ReporteSeguimientoEnvios", "Seguimiento a Envíos", "Reporte de Seguimiento de Envíos");
        }
    }
}
