/*
 * xUnit tests that drive the application's report forms the way a user would. Each test calls
 * Base.Sesion and inserts its own rows through Base.Escalar, using the Ticket and Producto
 * helpers. It then shows a form, sets controls it looks up by name, presses buttons with
 * PerformClick, and checks grid cells, text boxes and the message texts gathered in a Dialogos
 * instance. Export tests first start the GuardarComo timer with a temp path from Archivo, and they
 * open the workbook with EPPlus only after the using blocks have closed the form and stopped the
 * timer. A few tests call Reporte methods directly and read the result tables held in Globales.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using Xunit;

namespace SelbeFen.Tests
{
    public class ReportesTests
    {
        /// <summary>
        /// Searches the whole control tree, nested containers included, and returns the first
        /// match. A missing name makes the [0] index throw IndexOutOfRangeException. A control of a
        /// different type makes the cast throw InvalidCastException.
        /// </summary>
        static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true)[0];
        }

        /// <summary>
        /// Passes the SQL to Base.Escalar and discards its scalar result. The central flag is
        /// forwarded unchanged; the shipping test sets it to true.
        /// </summary>
        static void Ejecutar(string sql, bool central = false)
        {
            Base.Escalar(sql, central);
        }

        /// <summary>
        /// Inserts a ticket for sucursal 1 and user 1. Tests pass estatus 2 for tickets that
        /// reports must list but leave out of totals. For example, Ticket(70003, "2001-02-03
        /// 13:00", 80, 2) writes the values (70003, 1, 1, '2001-02-03 13:00', 80, 2, 1).
        /// </summary>
        static void Ticket(int id, string fecha, double total, int estatus = 1, int tipoPago = 1)
        {
            Ejecutar(string.Format("insert into tickets (idTicket, idSucursal, idUsuario, fecha, total, estatus, idTipoPago) values ({0}, 1, 1, '{1}', {2}, {3}, {4})",
                id, fecha, total, estatus, tipoPago));
        }

        /// <summary>
        /// Every product gets precioVenta 10 and existencia 4. Later tests depend on that 4: the
        /// count format expects the text "4.000" and a difference of 6 - 4 = 2.
        /// </summary>
        static int Producto(string codigo, string descripcion, string ubicacion = "", string clasificacion = "")
        {
            Ejecutar(string.Format("insert into productos (codigoInterno, descripcion, precioVenta, existencia, idSucursal, ubicacion, clasificacion) values ('{0}', '{1}', 10, 4, 1, '{2}', '{3}')",
                codigo, descripcion, ubicacion, clasificacion));
            // Treats the highest idProducto as the id of the row just inserted.
            int id = Convert.ToInt32(Base.Escalar("select max(idProducto) from productos"));
            // Makes the new product its own productoReferencia before its id is returned to the
            // test.
            Ejecutar("update productos set productoReferencia = idProducto where idProducto = " + id);
            return id;
        }

        //Contesta el SaveFileDialog (o el OpenFileDialog) de Mono (CommonDialog+DialogForm) con la ruta dada, como si el usuario la escribiera y aceptara
        internal static Timer GuardarComo(string ruta)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while a modal file
            // dialog runs its own message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copies the open forms into a list first, so forms that open or close during the
                // loop do not break the enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A dialog that already carries a Tag has been answered. This keeps a dialog
                    // that stays visible across several 50 ms ticks from being filled in and
                    // clicked twice.
                    if (f.GetType().Name != "DialogForm" || !f.Visible || f.Tag != null) continue;
                    f.Tag = ruta;
                    BindingFlags campos = BindingFlags.NonPublic | BindingFlags.Instance;
                    // Reads the dialog's private fields by name through reflection: the owning
                    // FileDialog, then its file name box and its accept button.
                    FileDialog dialogo = (FileDialog)f.GetType().GetField("owner", campos).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", campos).GetValue(dialogo)).Text = ruta;
                    // The click is posted with BeginInvoke so it runs from the dialog's message
                    // queue after this tick handler has returned.
                    f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", campos).GetValue(dialogo)).PerformClick));
                }
            };
            timer.Start();
            // The caller disposes the timer through using, and from then on no further dialogs are
            // answered.
            return timer;
        }

        static string Archivo()
        {
            // The GUID in "N" format is 32 hex digits with no hyphens, so every call yields a new
            // file name of the form reporte<32 hex>.xlsx in the temp folder.
            return Path.Combine(Path.GetTempPath(), "reporte" + Guid.NewGuid().ToString("N") + ".xlsx");
        }

        [Fact]
        public void VentasDelDia_lista_los_tickets_de_la_fecha_y_suma_los_no_cancelados()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                Ticket(70001, "2001-02-03 10:00", 150);
                Ticket(70002, "2001-02-03 12:30", 50.5, 1, 2);
                Ticket(70003, "2001-02-03 13:00", 80, 2);
                using (frmListaVenta f = new frmListaVenta())
                {
                    f.Show();
                    Control<DateTimePicker>(f, "txtFecha").Value = new DateTime(2001, 2, 3);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    // All three tickets are listed, including the cancelled 70003. The total adds
                    // only the two with estatus 1: 150 + 50.5 = 200.50.
                    Assert.Equal(3, Control<DataGridView>(f, "tickets").Rows.Count);
                    Assert.Equal("200.50", Control<TextBox>(f, "txtTotal").Text);

                    // A date with no tickets should raise the not-found message and reset the
                    // total to "0.00" instead of keeping 200.50.
                    Control<DateTimePicker>(f, "txtFecha").Value = new DateTime(2001, 2, 4);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    Assert.Contains("No se encontraron ventas en la fecha especificada.", dialogos.Mensajes);
                    Assert.Equal("0.00", Control<TextBox>(f, "txtTotal").Text);
                }
            }
        }

        [Fact]
        public void PedidosDelCliente_muestra_los_pedidos_del_telefono_en_el_periodo()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                Ejecutar("insert into clientes (idCliente, descripcion, telefono, idSucursal) values (7001, 'Cliente Reportes', '8187070707', 1)");
                // Orders 7001 and 7002 fall inside March 2001. Order 7003, dated 2001-05-01, lies
                // outside the queried period.
                Ejecutar("insert into pedidos (idPedido, idCliente, fecha, idSucursal, monto, tipo, estatus) values (7001, 7001, '2001-03-05 10:00', 1, 300, 1, 1), " +
                    "(7002, 7001, '2001-03-06 10:00', 1, 120, 2, 3), (7003, 7001, '2001-05-01 10:00', 1, 99, 1, 1)");
                using (frmPedidoCliente f = new frmPedidoCliente())
                {
                    f.Show();
                    Control<TextBox>(f, "txtTelefono").Text = "8187070707";
                    Control<DateTimePicker>(f, "txtFechaInicio").Value = new DateTime(2001, 3, 1);
                    Control<DateTimePicker>(f, "txtFechaFin").Value = new DateTime(2001, 3, 31);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    DataGridView pedidos = Control<DataGridView>(f, "pedidos");
                    // Only the two March orders appear. The second row, order 7002 with tipo 2, is
                    // expected to show "Crédito".
                    Assert.Equal(2, pedidos.Rows.Count);
                    Assert.Equal("Crédito", pedidos.Rows[1].Cells["Tipo"].Value);

                    // A phone number with no client should produce the not-found message.
                    Control<TextBox>(f, "txtTelefono").Text = "0000000000";
                    Control<Button>(f, "btnConsultar").PerformClick();
                    Assert.Contains("No se encontraron pedidos del cliente en el periodo especificado.", dialogos.Mensajes);
                }
            }
        }

        [Fact]
        public void VentasPorProducto_suma_cantidad_e_importe_de_los_tickets_vigentes()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                int martillo = Producto("RP-MART", "Martillo de reporte");
                Ticket(70011, "2001-04-02 09:00", 30);
                Ticket(70012, "2001-04-02 10:00", 10);
                Ticket(70013, "2001-04-02 11:00", 10, 2);
                // The product sells 3 + 1 + 1 units across three tickets, but ticket 70013 has
                // estatus 2 and must be left out.
                Ejecutar(string.Format("insert into ventas (idProducto, cantidad, monto, idTicket, fecha, idSucursal, precioProducto) values " +
                    "({0}, 3, 30, 70011, '2001-04-02', 1, 10), ({0}, 1, 10, 70012, '2001-04-02', 1, 10), ({0}, 1, 10, 70013, '2001-04-02', 1, 10)", martillo));
                using (frmReporteProductos f = new frmReporteProductos())
                {
                    f.Show();
                    Control<DateTimePicker>(f, "txtFechaInicio").Value = new DateTime(2001, 4, 1);
                    Control<DateTimePicker>(f, "txtFechaFin").Value = new DateTime(2001, 4, 30);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    DataGridViewRow fila = Control<DataGridView>(f, "productos").Rows[0];
                    Assert.Equal("RP-MART", fila.Cells["Codigo"].Value);
                    // Expected values: 3 + 1 = 4 units and 30 + 10 = 40 in amount. Assert.Equal
                    // compares through object here, so the cells must hold boxed decimals; an int
                    // or double 4 would fail.
                    Assert.Equal(4m, fila.Cells["Cantidad"].Value);
                    Assert.Equal(40m, fila.Cells["Importe"].Value);
                }
            }
        }

        [Fact]
        public void CancelacionesDevoluciones_lista_el_ticket_cancelado_y_el_devuelto()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                Ticket(70021, "2001-05-07 10:00", 80, 2);
                // Gives the cancelled ticket a reason and a cancelling user, which the grid shows
                // in the Motivo column.
                Ejecutar("update tickets set motivoCancelacion = 'Error de captura', idUsuarioCancela = 1 where idTicket = 70021");
                Ejecutar("insert into devoluciones (idDocumento, fecha, idSucursal, idUsuario, documentoDevolver, monto, motivoDevolucion) " +
                    "values (70022, '2001-05-08 10:00', 1, 1, 0, 45, 'Producto dañado')");
                using (frmReporteCancelacionesDevoluciones f = new frmReporteCancelacionesDevoluciones())
                {
                    f.Show();
                    Control<DateTimePicker>(f, "txtFechaInicio").Value = new DateTime(2001, 5, 1);
                    Control<DateTimePicker>(f, "txtFechaFin").Value = new DateTime(2001, 5, 31);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    DataGridView documentos = Control<DataGridView>(f, "documentos");
                    // The cancellation dated 2001-05-07 comes first and the return dated
                    // 2001-05-08 comes second.
                    Assert.Equal(2, documentos.Rows.Count);
                    Assert.Equal("Error de captura", documentos.Rows[0].Cells["Motivo"].Value);
                    Assert.Equal("Devolución", documentos.Rows[1].Cells["Movimiento"].Value);

                    // With the rdioNotas option selected, the same May period is expected to
                    // return nothing and raise the message.
                    Control<RadioButton>(f, "rdioNotas").Checked = true;
                    Control<Button>(f, "btnConsultar").PerformClick();
                    Assert.Contains("No se encontraron cancelaciones ni devoluciones en el periodo especificado.", dialogos.Mensajes);
                }
            }
        }

        [Fact]
        public void ListadoDeProductos_se_exporta_a_un_xlsx_que_EPPlus_lee()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                Producto("RP-LIST", "Taladro del listado");
                string ruta = Archivo();
                // The timer has to be running before btnExcel is clicked, because the click opens
                // the save dialog that it answers.
                using (GuardarComo(ruta))
                using (frmListaProductos f = new frmListaProductos())
                {
                    f.Show();
                    // The grid is filled when the form is shown, without pressing a consult
                    // button.
                    Assert.Contains(Control<DataGridView>(f, "productos").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Codigo"].Value == "RP-LIST");
                    Control<Button>(f, "btnExcel").PerformClick();
                }
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    Assert.Equal("Codigo", hoja.Cells[1, 1].Value);
                    // Row 1 holds the headers, so data runs from row 2 to Dimension.End.Row. If
                    // End.Row is 10, Range(2, 9) checks rows 2 through 10.
                    Assert.Contains(Enumerable.Range(2, hoja.Dimension.End.Row - 1), r => (string)hoja.Cells[r, 1].Value == "RP-LIST");
                }
            }
        }

        [Fact]
        public void EstadoDeCuenta_marca_la_antiguedad_del_credito_y_lo_exporta()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                Ejecutar("insert into proveedores (idProveedor, descripcion, idSucursal) values (7031, 'Proveedor del estado de cuenta', 1)");
                // EC-1 has estatus 2 and EC-2 has estatus 1. Both fall due on 2001-06-10.
                Ejecutar("insert into facturas (idProveedor, factura, importe, fechaFactura, fechaVencimiento, estatus, idSucursal) values " +
                    "(7031, 'EC-1', 1500, '2001-06-01', '2001-06-10', 2, 1), (7031, 'EC-2', 700, '2001-06-01', '2001-06-10', 1, 1)");
                string ruta = Archivo();
                using (GuardarComo(ruta))
                using (frmEstadoCuentaCreditos f = new frmEstadoCuentaCreditos())
                {
                    f.Show();
                    Control<DateTimePicker>(f, "txtFecha").Value = new DateTime(2001, 7, 1);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    // Single fails if the supplier has no row or more than one, so this also
                    // checks that only one of the two invoices is listed.
                    DataGridViewRow fila = Control<DataGridView>(f, "creditos").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Proveedor"].Value.ToString() == "Proveedor del estado de cuenta");
                    Assert.Equal("EC-1", fila.Cells["Factura"].Value);
                    // On 2001-07-01 the due date of 2001-06-10 is 21 days past, which falls in the
                    // "1 a 30" column. That cell is expected to hold the mark "n".
                    Assert.Equal("n", fila.Cells["1 a 30"].Value);
                    Control<Button>(f, "btnExcel").PerformClick();
                }
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    // In the exported sheet, row 2 holds the headers, with "Vencimiento" in column
                    // 7. The first data row is row 4, with the invoice in column B and the amount
                    // in column E.
                    Assert.Equal("Vencimiento", hoja.Cells[2, 7].Value);
                    Assert.Equal("EC-1", hoja.Cells[4, 2].Value);
                    // Convert.ToDecimal accepts the cell whether EPPlus hands back a double or a
                    // decimal.
                    Assert.Equal(1500m, Convert.ToDecimal(hoja.Cells[4, 5].Value));
                }
            }
        }

        [Fact]
        public void ReportesVarios_exporta_las_formas_de_pago_y_grafica_las_ventas()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                Ticket(70041, "2001-08-01 10:00", 75, 1, 1);
                Ticket(70042, "2001-08-01 11:00", 60, 1, 2);
                // Dated today so that it lands on the point of the chart that the responder reads.
                Ticket(70043, DateTime.Today.ToString("yyyy-MM-dd") + " 09:00", 1234.5);
                string ruta = Archivo();
                // Set inside the frmGrafica responder and checked only after the form is disposed.
                double graficado = 0;
                using (GuardarComo(ruta))
                using (frmReportesVarios f = new frmReportesVarios())
                {
                    // Registered before any button is pressed, so the chart form is handled as
                    // soon as it opens. The callback reads today's point, whose label uses
                    // dd/MM/yyyy, and then closes the chart form.
                    dialogos.Responder<frmGrafica>(g =>
                    {
                        DataPoint hoy = Control<Chart>(g, "grfReporteVentas").Series["Ventas"].Points.Single(p => p.AxisLabel == DateTime.Today.ToString("dd/MM/yyyy"));
                        graficado = hoy.YValues[0];
                        g.Close();
                    });
                    f.Show();
                    Control<DateTimePicker>(f, "txtFechaInicio").Value = new DateTime(2001, 8, 1);
                    Control<DateTimePicker>(f, "txtFechaFin").Value = new DateTime(2001, 8, 1);
                    // Only this export saves a file. The timer answers its save dialog with the
                    // temp path.
                    Control<Button>(f, "btnFormasPago").PerformClick();
                    Control<Button>(f, "button3").PerformClick();
                }
                // Other rows dated today may add to the point, so only a lower bound of 1234.5 is
                // checked.
                Assert.True(graficado >= 1234.5);
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets["Forma de Pago"];
                    Assert.Equal("Reporte de Formas de Pago", hoja.Cells[1, 1].Value);
                    // Row 1 holds the title and row 3 holds ticket 70041. Row 4 is empty, so
                    // ticket 70042, with idTipoPago 2, is not listed directly below it.
                    Assert.Equal(70041, Convert.ToInt32(hoja.Cells[3, 1].Value));
                    Assert.Null(hoja.Cells[4, 1].Value);
                }
            }
        }

        [Fact]
        public void SeguimientoDeEnvios_lee_el_servidor_central_y_avisa_si_no_hay()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                // Both rows go to the central server, which is where ReporteEnvios reads.
                Ejecutar("insert into envios (idPedido, idSucursal, idSucursalDestino, fecha, monto) values (7051, 1, 2, '2001-09-03 10:00', 500)", true);
                Ejecutar("insert into pedidosenviados (idPedido, idSucursalOrigen, idSucursalDestino, cliente, total, estatusEnvio, fecha) " +
                    "values (7051, 1, 2, 'Cliente enviado', 500, 4, '2001-09-03 10:00')", true);
                Reporte reporte = new Reporte { Operacion = 49, idSucursal = 1, FechaInicio = "2001-09-01", FechaFin = "2001-09-30" };
                // A result of 0 means rows were found. They are left in oQueryInternet.Resultado,
                // where estatusEnvio 4 is expected to read "Entregado".
                Assert.Equal(0, reporte.ReporteEnvios());
                Assert.Equal("Entregado", SelbeFen.Modulos.Globales.oQueryInternet.Resultado.Rows[0]["Estatus"]);
                // Sets both ends of the period to a date with no shipments, so the method is
                // expected to return 1.
                reporte.FechaInicio = reporte.FechaFin = "2001-10-01";
                Assert.Equal(1, reporte.ReporteEnvios());
            }
        }

        [Fact]
        public void FormatoDeConteo_lista_la_zona_con_o_sin_existencia()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                Producto("RP-Z1", "Producto de la zona", "Z7-01");
                Producto("RP-ZA", "Producto clase A", "X-01", "A");
                // Operation 29 with codigoBarra "Z7" is expected to list the product whose
                // ubicacion is Z7-01.
                Reporte reporte = new Reporte { Operacion = 29, codigoBarra = "Z7", idSucursal = 1, Usuario = "1" };
                Assert.Equal(0, reporte.ReporteTickets());
                Assert.Equal("RP-Z1", SelbeFen.Modulos.Globales.oQueryReportes.Resultado.Rows[0]["Codigo"]);
                // The existence of 4 set by Producto comes back as the text "4.000".
                Assert.Equal("4.000", SelbeFen.Modulos.Globales.oQueryReportes.Resultado.Rows[0]["Existencia"]);
                //El formato en Excel (Globales.ObtenerFormatoConteo, después del diálogo de guardar): Diferencia = Conteo - Existencia
                string ruta = Archivo();
                // Called directly with the query result, so no save dialog opens and no
                // GuardarComo timer is needed.
                SelbeFen.Modulos.Globales.ExportarAExcelFormatoConteo(SelbeFen.Modulos.Globales.oQueryReportes.Resultado, ruta, "Conteo para la zona Z7");
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    // D6 is the count cell of the first data row. Calculate evaluates the sheet's
                    // formulas, so F6 becomes 6 - 4 = 2.
                    hoja.Cells["D6"].Value = 6;
                    hoja.Calculate();
                    Assert.Equal("RP-Z1", hoja.Cells["A6"].Value);
                    Assert.Equal(2d, Convert.ToDouble(hoja.Cells["F6"].Value));
                }
                // Operation 30 filters by clasificacion "A". With Usuario "0", RP-ZA is expected
                // to appear with an empty Existencia.
                reporte.Operacion = 30;
                reporte.codigoBarra = "A";
                reporte.Usuario = "0";
                Assert.Equal(0, reporte.ReporteTickets());
                Assert.Contains(SelbeFen.Modulos.Globales.oQueryReportes.Resultado.Rows.Cast<System.Data.DataRow>(), r => (string)r["Codigo"] == "RP-ZA" && (string)r["Existencia"] == "");
            }
        }

        //El ticket cancelado (70062) no cuenta en la clasificación
        [Fact]
        public void ClasificacionDeProductos_se_exporta_con_el_total_del_importe()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                int producto = Producto("RP-CLA", "Producto clasificado");
                Ticket(70061, "2002-01-10 10:00", 150);
                Ticket(70062, "2002-01-11 10:00", 50, 2);
                // Ticket 70061 carries 3 units for 150 and ticket 70062 carries 1 unit for 50.
                Ejecutar("insert into ventas (idProducto, cantidad, monto, idTicket, fecha, idSucursal) values (" + producto + ", 3, 150, 70061, '2002-01-10 10:00', 1), (" +
                    producto + ", 1, 50, 70062, '2002-01-11 10:00', 1)");
                string ruta = Archivo();
                using (GuardarComo(ruta))
                using (frmClasificarProductos f = new frmClasificarProductos())
                {
                    f.Show();
                    Control<DateTimePicker>(f, "dtpInicio").Value = new DateTime(2002, 1, 1);
                    Control<DateTimePicker>(f, "dtpFin").Value = new DateTime(2002, 1, 31);
                    Control<Button>(f, "btnClasificar").PerformClick();
                    Control<Button>(f, "btnExportar").PerformClick();
                }
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    // Calculate evaluates any formula in the sheet, so a total written as a
                    // formula has a value to read.
                    hoja.Calculate();
                    Assert.Equal("RP-CLA", hoja.Cells[4, 2].Value);
                    // The last used row carries the total in column C, which is expected to be
                    // 150.
                    Assert.Equal(150d, Convert.ToDouble(hoja.Cells[hoja.Dimension.End.Row, 3].Value));
                }
            }
        }

        [Fact]
        public void GraficaDeAjustes_guarda_la_accion_correctiva_del_periodo()
        {
            Base.Sesion();
            using (Dialogos dialogos = new Dialogos())
            {
                int producto = Producto("RP-AJ", "Producto ajustado");
                // Three adjustments with tipo 2: catalog 7 on 2001-11-05, and catalogs 6 and 5 on
                // 2001-11-06.
                Ejecutar(string.Format("insert into movimientos (idProducto, cantidad, idSucursal, tipo, fecha, idCatalogoMovimiento) values " +
                    "({0}, 3, 1, 2, '2001-11-05', 7), ({0}, 2, 1, 2, '2001-11-06', 6), ({0}, 9, 1, 2, '2001-11-06', 5)", producto));
                string titulo = "[05/11/2001]-[06/11/2001] para todos los Productos";
                int puntos = 0;
                string accion = "";
                {
                    // Fills in the action text and sets DialogResult to OK, which closes the modal
                    // window.
                    dialogos.Responder<frmAccionCorrectiva>(a => { Control<TextBox>(a, "txtAccion").Text = "Revisar el acomodo"; a.DialogResult = DialogResult.OK; });
                    // BeginInvoke postpones the chart checks until the responder has returned,
                    // then runs them from the chart form's message queue.
                    dialogos.Responder<frmGrafica>(g => g.BeginInvoke(new Action(() =>
                    {
                        Chart grafica = Control<Chart>(g, "grfAjustes");
                        puntos = grafica.Series["Ajustes"].Points.Count;
                        // Opens frmAccionCorrectiva, which the responder above answers, and then
                        // reads the title that the answer leaves on the chart.
                        Control<Button>(g, "btnAccion").PerformClick();
                        accion = grafica.Titles["accionCorrectiva"].Text;
                        g.Close();
                    })));
                    // The chart is built from the stored procedure for November 2001. Both
                    // responders act while this call runs.
                    new frmGrafica().crearGrafica("call accionesReporteMovimientos(1,'2001-11-01','2001-11-30','2','0','0');", null, titulo);
                }
                Assert.Equal("Revisar el acomodo", accion);
                // The chart is expected to have 2 points for these three movements.
                Assert.Equal(2, puntos);
                Assert.Equal("Revisar el acomodo", Base.Escalar("select accion from accionCorrectiva where rangoFechas = '" + titulo.Substring(0, 25) + "'"));
            }
        }

        [Fact]
        public void Kardex_muestra_los_movimientos_con_su_existencia_y_se_exporta()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                int producto = Producto("RP-KDX", "Producto del kardex");
                // An entry of 10 followed by an exit of 4 with catalog 7 leaves an existence of 10
                // - 4 = 6.
                Ejecutar(string.Format("insert into movimientos (idProducto, cantidad, idSucursal, tipo, fecha, idCatalogoMovimiento, usuario) values " +
                    "({0}, 10, 1, 1, '2001-12-03 10:00', 1, 1), ({0}, 4, 1, 2, '2001-12-04 10:00', 7, 1)", producto));
                string ruta = Archivo();
                using (GuardarComo(ruta))
                using (frmReporteDeMovimientos f = new frmReporteDeMovimientos())
                {
                    f.Show();
                    Control<CheckBox>(f, "chkCardex").Checked = true;
                    f.establecerCodigoBuscado("RP-KDX");
                    Control<DateTimePicker>(f, "txtFechaInicio").Value = new DateTime(2001, 12, 1);
                    Control<DateTimePicker>(f, "txtFechaFin").Value = new DateTime(2001, 12, 31);
                    Control<Button>(f, "btnConsultar").PerformClick();
                    Button excel = Control<Button>(f, "btnExcel");
                    // Waits up to 200 × 25 ms = 5 s, pumping messages, until both btnExcel and
                    // groupBox3 are enabled again.
                    for (int i = 0; i < 200 && !(excel.Enabled && Control<GroupBox>(f, "groupBox3").Enabled); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(25);
                    }
                    DataGridView movimientos = Control<DataGridView>(f, "tickets");
                    Assert.Equal("2", Control<TextBox>(f, "txtRegistros").Text);
                    // The second row is the catalog 7 exit, shown as "Merma", with a running
                    // existence of 6.
                    Assert.Equal("Merma", movimientos.Rows[1].Cells["Movimiento"].Value);
                    Assert.Equal(6m, movimientos.Rows[1].Cells["Existencia"].Value);
                    //El siguiente Consultar puede correr en otro hilo del grupo: su Control.Invoke sobre la imagen de carga debe llegar a la ventana
                    SelbeFen.Modulos.Delegados delegados = (SelbeFen.Modulos.Delegados)typeof(frmReporteDeMovimientos).GetField("delegados", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    System.Threading.Thread otro = new System.Threading.Thread(() => delegados.modificaControlesReportes(SelbeFen.Modulos.Globales.OpcionesModificarControles.MOSTRAR_OCULTAR,
                        null, null, 0, 0, null, null, Control<PictureBox>(f, "imgCargar"), false, SelbeFen.Modulos.Globales.ReporteGenerado.REPORTE_MOVIMIENTOS_KARDEX, "")) { IsBackground = true };
                    otro.Start();
                    // Application.DoEvents runs the UI message loop so that an Invoke posted from
                    // the other thread can run. Without it the thread would stay blocked. The wait
                    // is capped at 5 s.
                    for (int i = 0; i < 200 && otro.IsAlive; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(25);
                    }
                    Assert.False(otro.IsAlive, "Control.Invoke desde otro hilo se quedó esperando");
                    excel.PerformClick();
                }
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(ruta)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    // The export puts the description in B4 and the headers in row 5, with
                    // Existencia in column G. The second movement sits on row 7.
                    Assert.Equal("Producto del kardex", hoja.Cells[4, 2].Value);
                    Assert.Equal("Existencia", hoja.Cells[5, 7].Value);
                    Assert.Equal(6m, Convert.ToDecimal(hoja.Cells[7, 7].Value));
                }
            }
        }

        [Fact]
        public void FormatoDePedidos_imprime_la_remision_en_blanco_en_la_cola_pdf()
        {
            Base.Sesion();
            SelbeFen.Modulos.Globales.cargarMensajesConfiguracion();
            // Routes remission printing to a PDF printer queue, whose output is expected as files
            // in the PDF folder of the user profile.
            SelbeFen.Modulos.Globales.listaImpresoras["impresoraRemision"] = "SelbeFenPDF";
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Counts the existing PDFs first, so the assertion looks only for a new file.
            int pdfs = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.pdf").Length : 0;
            using (new Dialogos())
            using (frmReportesVarios f = new frmReportesVarios())
            {
                f.Show();
                Control<Button>(f, "btnFormatoPedido").PerformClick();
            }
            // Polls every 500 ms for up to 30 s until the folder exists and holds more PDFs than
            // before.
            for (int i = 0; i < 60 && (!Directory.Exists(carpeta) || Directory.GetFiles(carpeta, "*.pdf").Length == pdfs); i++) System.Threading.Thread.Sleep(500);
            Assert.True(Directory.GetFiles(carpeta, "*.pdf").Length > pdfs, "el formato no llegó a la cola PDF");
        }
    }
}
