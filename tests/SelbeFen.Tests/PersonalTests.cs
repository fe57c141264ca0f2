/*
 * Tests personnel, loans, payroll, trucks, truck expenses and egresos against the live database,
 * partly through the domain classes and partly by driving the real windows. Each test instance
 * opens a session in its constructor and owns one Dialogos, which answers the modal windows
 * registered with Responder and records every message shown; Dispose releases it. Reflection
 * helpers reach private designer controls (Campo), the protected OnDoubleClick (DobleClic), a
 * private KeyDown handler, and internal classes (Nueva, Llamar). Codes built from the clock keep
 * trucks and expenses apart between runs, and NuevoEmpleado makes a fresh employee so loan and
 * salary checks start with no debt.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //Empleados, asistencia, sueldos, préstamos, camiones, mantenimientos, gastos de camiones y egresos
    public class PersonalTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test gets its own Dialogos and its
        /// captured messages never mix with another test's.
        /// </summary>
        readonly Dialogos dialogos = new Dialogos();

        public PersonalTests()
        {
            Base.Sesion();
        }

        public void Dispose()
        {
            dialogos.Dispose();
        }

        //Prestamos y AbonosPrestamo son internos del programa: se usan por reflexión
        static object Nueva(string clase, params object[] campos)
        {
            // The type is looked up by full name in the assembly that holds Empleado; a wrong name
            // gives null and CreateInstance throws.
            object objeto = Activator.CreateInstance(typeof(Empleado).Assembly.GetType("SelbeFen.Clases." + clase));
            // campos alternates field name and value, so ("monto", "400") sets monto to "400";
            // only public instance fields are found, and each value must already have the field's
            // type because SetValue does not convert.
            for (int i = 0; i < campos.Length; i += 2)
                objeto.GetType().GetField((string)campos[i]).SetValue(objeto, campos[i + 1]);
            return objeto;
        }

        static int Llamar(object objeto, string metodo, params object[] argumentos)
        {
            // Only public methods are found, and the boxed result is unboxed to int; the tests
            // read 0 as success and 1 or 3 as a refusal.
            return (int)objeto.GetType().GetMethod(metodo).Invoke(objeto, argumentos);
        }

        static string NuevoEmpleado(double sueldo)
        {
            // GuardarEmpleado runs with Globales.Accion set to 2 here.
            Globales.Accion = 2;
            Empleado empleado = new Empleado { nombre = "ANA", paterno = "RUIZ", materno = "SOTO", idSucursal = 1, telefono = "8180000000",
                direccion = "CENTRO", codigoInterno = "", puesto = Empleado.PuestoEmpleado.PUESTO_CHOFER, fechaIngreso = "2026-01-05",
                numeroSeguro = "123", idCategoria = 1, sueldo = sueldo, numeroChecador = "9", fechaNacimiento = "1990-02-03", curp = "", rfc = "", imagen = "" };
            // codigoInterno starts empty; after the save the object carries the code that was
            // assigned, and the helper returns it.
            Assert.Equal(0, empleado.GuardarEmpleado());
            return empleado.codigoInterno;
        }

        static T Campo<T>(object objeto, string nombre)
        {
            // Designer controls are private fields, so NonPublic is searched along with Public.
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        static void Clic(object boton)
        {
            // DoEvents lets the messages posted by the click run before the test reads the form.
            if (boton is ToolStripButton) ((ToolStripButton)boton).PerformClick(); else ((Button)boton).PerformClick();
            Application.DoEvents();
        }

        static void DobleClic(ListView lista, string codigo)
        {
            // Single throws unless exactly one item has the code, which also catches duplicate
            // codes in the list.
            lista.Items.Cast<ListViewItem>().Single(i => i.Text == codigo).Selected = true;
            // OnDoubleClick is protected, so it is called by reflection to raise the DoubleClick
            // event that the window handles for the selected item.
            lista.GetType().GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void EmpleadoGuardadoEnSuVentanaSeEncuentra()
        {
            using (frmEmpleados ventana = new frmEmpleados())
            {
                ventana.Show();
                Clic(Campo<ToolStripButton>(ventana, "toolStripButton1"));
                Campo<TextBox>(ventana, "txtNombre").Text = "LUIS";
                Campo<TextBox>(ventana, "txtPaterno").Text = "MORA";
                Campo<TextBox>(ventana, "txtMaterno").Text = "VEGA";
                Campo<TextBox>(ventana, "txtTelefono").Text = "8110000000";
                Campo<TextBox>(ventana, "txtDireccion").Text = "NORTE 5";
                Campo<ComboBox>(ventana, "cboSucursal").SelectedIndex = 0;
                Campo<ComboBox>(ventana, "cboPuesto").SelectedIndex = (int)Empleado.PuestoEmpleado.PUESTO_CHOFER;
                Campo<TextBox>(ventana, "txtSueldo").Text = "100";
                // A salary of 100 makes the save fail with the category message; the form stays
                // open for the next try.
                Clic(Campo<ToolStripButton>(ventana, "toolStripButton3"));
                Assert.Contains(dialogos.Mensajes, m => m.Contains("no corresponde con la Categoría"));
                Campo<TextBox>(ventana, "txtSueldo").Text = "2000";
                Campo<DateTimePicker>(ventana, "txtFechaIngreso").Value = new DateTime(2025, 3, 17);
                // The second save runs with a salary of 2000 and a set entry date.
                Clic(Campo<ToolStripButton>(ventana, "toolStripButton3"));
                // The newest MORA employee by idEmpleado is the one just saved.
                string codigo = Base.Escalar("select codigoInterno from empleados where paterno='MORA' order by idEmpleado desc").ToString();
                DobleClic(Campo<ListView>(ventana, "lstEmpleados"), codigo);
                Assert.Equal(codigo, Campo<TextBox>(ventana, "txtEmpleado").Text);
                Assert.Equal("LUIS", Campo<TextBox>(ventana, "txtNombre").Text);
                Assert.Equal(new DateTime(2025, 3, 17), Campo<DateTimePicker>(ventana, "txtFechaIngreso").Value.Date);
                // The reloaded salary is shown with a thousands separator and two decimals.
                Assert.Equal("2,000.00", Campo<TextBox>(ventana, "txtSueldo").Text);
            }
        }

        [Fact]
        public void CamionGuardadoEnSuVentanaSeListaConSuChofer()
        {
            string chofer = NuevoEmpleado(1800);
            // HHmmssff makes the code unique down to hundredths of a second, and the V prefix
            // keeps it apart from the G and T codes used by other tests.
            string codigo = "V" + DateTime.Now.ToString("HHmmssff");
            using (frmCamiones ventana = new frmCamiones())
            {
                ventana.Show();
                Clic(Campo<ToolStripButton>(ventana, "barraNuevoCamion"));
                Campo<TextBox>(ventana, "txtCodigoCamion").Text = codigo;
                Campo<TextBox>(ventana, "txtNombreCamion").Text = "Pickup " + codigo;
                Campo<TextBox>(ventana, "txtDescripcion").Text = "reparto";
                Campo<TextBox>(ventana, "txtPlacas").Text = "XYZ9";
                Campo<TextBox>(ventana, "txtNumeroSerie").Text = "N1";
                Campo<TextBox>(ventana, "txtCapacidad").Text = "1 ton";
                Campo<ComboBox>(ventana, "cboTipoCamion").SelectedIndex = 0;
                Campo<ComboBox>(ventana, "cboModeloCamion").SelectedIndex = 30;
                // idChofer runs parallel to cboChofer's items, so the driver's position in that
                // list is the combo index to select.
                Campo<ComboBox>(ventana, "cboChofer").SelectedIndex = Campo<System.Collections.Generic.List<string>>(ventana, "idChofer").IndexOf(chofer);
                Campo<ComboBox>(ventana, "cboSucursalCamion").SelectedIndex = 0;
                Clic(Campo<ToolStripButton>(ventana, "barraGrabarCamion"));
                DobleClic(Campo<ListView>(ventana, "lstCamiones"), codigo);
                // The window stores the name in upper case.
                Assert.Equal("PICKUP " + codigo, Campo<TextBox>(ventana, "txtNombreCamion").Text);
                // After reloading, the combo points back to the same driver, checked through the
                // parallel list.
                Assert.Equal(chofer, Campo<System.Collections.Generic.List<string>>(ventana, "idChofer")[Campo<ComboBox>(ventana, "cboChofer").SelectedIndex]);
            }
        }

        [Fact]
        public void EmpleadoElegidoLlegaAlPrestamo()
        {
            string codigo = NuevoEmpleado(900);
            // A loan of 400 with no payments gives the grid one pending row to show.
            NuevoPrestamo(codigo, "400", 0, "1", "2026-12-01");
            using (frmPrestamo prestamo = new frmPrestamo())
            using (frmEmpleados empleados = new frmEmpleados { permiteRegreso = true, Opener = prestamo })
            {
                prestamo.Show();
                empleados.Show();
                ListView lista = Campo<ListView>(empleados, "lstEmpleados");
                lista.Items.Cast<ListViewItem>().Single(i => i.Text == codigo).Selected = true;
                // Pressing Return, sent to the private KeyDown handler, passes the selected code
                // to the opener.
                empleados.GetType().GetMethod("lstEmpleados_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(empleados, new object[] { lista, new KeyEventArgs(Keys.Return) });
                Assert.Equal(codigo, Campo<TextBox>(prestamo, "txtCodigoEmpleado").Text);
                DataTable prestamos = (DataTable)Campo<DataGridView>(prestamo, "gridPrestamos").DataSource;
                // The loan has no payments, so the pending amount equals the full 400.
                Assert.Equal("400.00", prestamos.Rows[0]["pendiente"].ToString());
            }
        }

        [Fact]
        public void EliminarEmpleadoInexistenteFalla()
        {
            // An unknown codigoInterno makes the delete return 1.
            Assert.Equal(1, new Empleado { codigoInterno = "NOEXISTE" }.EliminarEmpleado());
        }

        [Fact]
        public void AsistenciaDelEmpleadoUnaVezPorDia()
        {
            string codigo = NuevoEmpleado(1000);
            DataTable horario = null;
            dialogos.Responder<frmAsistenciaEmpleado>(f =>
            {
                Campo<TextBox>(f, "txtEntrada").Text = "08:20";
                Campo<TextBox>(f, "txtSalida").Text = "18:00";
                Campo<CheckBox>(f, "chkRetardo").Checked = true;
                // The second Guardar on the same day is the one that must be refused.
                Clic(Campo<Button>(f, "btnGuardar"));
                Clic(Campo<Button>(f, "btnGuardar"));
                // The grid's table is kept before Close so the asserts can still run after the
                // window is gone.
                horario = (DataTable)Campo<DataGridView>(f, "gridHorario").DataSource;
                f.Close();
            });
            using (frmEmpleados ventana = new frmEmpleados())
            {
                ventana.Show();
                DobleClic(Campo<ListView>(ventana, "lstEmpleados"), codigo);
                // The calendar button opens frmAsistenciaEmpleado, where the handler above runs.
                Clic(Campo<ToolStripButton>(ventana, "toolCalendarioEmpleado"));
            }
            // Only the first save is stored: one row, at 08:20, with the late flag set.
            Assert.Equal(1, horario.Rows.Count);
            Assert.Equal("08:20", horario.Rows[0]["entrada"].ToString());
            Assert.Equal("1", horario.Rows[0]["retardo"].ToString());
            Assert.Contains(dialogos.Mensajes, m => m.Contains("No se pudo guardar la asistencia"));
        }

        static string NuevoPrestamo(string codigo, string monto, int tipo, string idCatalogoSueldo, string fecha)
        {
            object prestamo = Nueva("Prestamos", "codigoInterno", codigo, "idCatalogoSueldo", idCatalogoSueldo, "monto", monto, "fecha", fecha, "estatus", 1, "tipo", tipo);
            Assert.Equal(0, Llamar(prestamo, "InsertarPrestamos"));
            // After the insert, Globales.oQuery holds a result whose first row's second column is
            // the new loan id, which Abonar uses.
            return Globales.oQuery.Resultado.Rows[0][1].ToString();
        }

        static object Abonar(string idPrestamo, string abono, string fecha)
        {
            // codigoPrestamo ties the payment to the loan returned by NuevoPrestamo.
            object abonoPrestamo = Nueva("AbonosPrestamo", "codigoPrestamo", idPrestamo, "abono", abono, "fechaAbono", fecha, "idUsuario", 1);
            Assert.Equal(0, Llamar(abonoPrestamo, "InsertarAbonoPrestamo"));
            return abonoPrestamo;
        }

        [Fact]
        public void AbonoBajaLoQueSeDebe()
        {
            string idPrestamo = NuevoPrestamo(NuevoEmpleado(1000), "1000", 0, "1", "2026-12-07");
            object abono = Abonar(idPrestamo, "250", "2026-12-08");
            // Loading the payment fills montoPendiente: 1000 borrowed minus 250 paid leaves 750.
            Assert.Equal(0, Llamar(abono, "ObtenerAbonoPrestamoPorCodigo"));
            Assert.Equal("750.00", abono.GetType().GetField("montoPendiente").GetValue(abono).ToString());
            abono.GetType().GetField("abono").SetValue(abono, "800");
            // A payment of 800, more than the 750 still owed, is refused with 1.
            Assert.Equal(1, Llamar(abono, "InsertarAbonoPrestamo"));
        }

        [Fact]
        public void SueldoDeLaSemanaDescuentaElAbono()
        {
            string codigo = NuevoEmpleado(1500);
            Abonar(NuevoPrestamo(codigo, "1000", 0, "1", "2026-11-30"), "300", "2026-12-09");
            object prestamo = Nueva("Prestamos", "codigoInterno", codigo, "fecha", "2026-12-10");
            using (Query consulta = new Query())
            {
                Assert.Equal(0, Llamar(prestamo, "CalcularSueldo", consulta));
                // A salary of 1500 minus the 300 payment gives 1200, and the result has two rows.
                Assert.Equal("1200.00", consulta.Resultado.Rows[0]["total"].ToString());
                Assert.Equal(2, consulta.Resultado.Rows.Count);
            }
            Assert.Equal(0, new DesgloseSueldoEmpleado { codigoInterno = codigo }.ObtenerMunicipios());
            Assert.Equal(0, new SueldoEmpleado().ObtenerMunicipios());
            // The overall list left in Globales.oQuery by SueldoEmpleado shows this employee at
            // 1200.
            Assert.Contains(Globales.oQuery.Resultado.Rows.Cast<DataRow>(), r => r["codigoInterno"].ToString() == codigo && r["total"].ToString() == "1200.00");
            prestamo.GetType().GetField("codigoInterno").SetValue(prestamo, "NOEXISTE");
            using (Query consulta = new Query())
                Assert.Equal(1, Llamar(prestamo, "CalcularSueldo", consulta));
        }

        //Buscar mientras se captura no cambia lo que Guardar registra: el gasto y el mantenimiento nuevos quedan en la base
        [Fact]
        public void GastoYMantenimientoNuevosSeGuardanAunqueAntesSeBusque()
        {
            string codigo = "G" + DateTime.Now.ToString("HHmmssff");
            using (frmGastosCamiones ventana = new frmGastosCamiones())
            {
                ventana.Show();
                Clic(Campo<Button>(ventana, "btnNuevo"));
                Campo<TextBox>(ventana, "txtCodigoCamion").Text = codigo;
                Campo<TextBox>(ventana, "txtKmInicial").Text = "100";
                Campo<TextBox>(ventana, "txtKmFinal").Text = "200";
                // 10 litres at 20 each gives the 200 of fuel checked below.
                Campo<TextBox>(ventana, "txtLitros").Text = "10";
                Campo<TextBox>(ventana, "txtCostoLitro").Text = "20";
                // Searching between typing and saving must not change what Guardar stores.
                Clic(Campo<Button>(ventana, "btnBuscar"));
                Clic(Campo<Button>(ventana, "btnGuardar"));
            }
            // If no row exists, Escalar yields null, Convert.ToString gives an empty string and
            // the assert fails.
            Assert.Equal("200.00", Convert.ToString(Base.Escalar("select totalCombustible from gastoscamiones where codigoInterno='" + codigo + "'")));
            using (frmMantenimientoCamiones ventana = new frmMantenimientoCamiones())
            {
                ventana.Show();
                Clic(Campo<Button>(ventana, "btnNuevo"));
                Campo<TextBox>(ventana, "txtCodigoCamion").Text = codigo;
                Campo<TextBox>(ventana, "txtKilometros").Text = "150";
                Campo<TextBox>(ventana, "txtHoras").Text = "2";
                Campo<TextBox>(ventana, "txtCosto").Text = "300";
                Clic(Campo<Button>(ventana, "btnBuscar"));
                Clic(Campo<Button>(ventana, "btnGuardar"));
            }
            Assert.Equal("300.00", Convert.ToString(Base.Escalar("select costo from mantenimientos where codigoInterno='" + codigo + "'")));
        }

        [Fact]
        public void CamionConMantenimientoYCombustibleEnElReporte()
        {
            string codigo = "T" + DateTime.Now.ToString("HHmmssff");
            Camion camion = new Camion { accion = Camion.Accion.REGISTRAR_NUEVO_CAMION, codigoInterno = codigo, nombre = "CAMION " + codigo, descripcion = "REPARTO",
                placas = "ABC123", numeroSerie = "S1", capacidad = "3 TON", tipo = Camion.TipoCamion.TIPO_VOLTEO, modelo = "2015", chofer = "", sucursalCamion = "1",
                fechaEstatus = "2026-12-01", combustible = Camion.Combustible.DIESEL };
            Assert.Equal(0, camion.ejecutarAccionCamion());
            camion.accion = Camion.Accion.REGISTRAR_NUEVO_CAMION;
            // Registering the same code again returns 3 and shows the "ya existe" message.
            Assert.Equal(3, camion.ejecutarAccionCamion());
            Assert.Contains(dialogos.Mensajes, m => m.Contains("ya existe"));
            //El camión rechazado no se manda a las demás sucursales: sólo queda pendiente el alta del primero
            Assert.Equal("1|1", Convert.ToString(Base.Escalar("select concat(count(*),'|',sum(estatus)) from movimientosSucursal where identificador='" + codigo + "'")));
            using (Query consulta = new Query())
            {
                MantenimientoCamiones mantenimiento = new MantenimientoCamiones { accion = MantenimientoCamiones.Accion.ACCION_NUEVO_MANTENIMIENTO, idMantenimiento = "0",
                    codigoInterno = codigo, tipoMantenimiento = MantenimientoCamiones.Tipo.ACCION_CORRECTIVA, falla = MantenimientoCamiones.Falla.FALLA_FRENOS,
                    fecha = "2026-11-03", ordenReparacion = "OR-1", kilometros = "1500", horasMantenimiento = "3", costo = "850", observaciones = "BALATAS" };
                Assert.Equal(0, mantenimiento.EjecutarAccionMantenimiento(consulta));
                GastosCamiones gasto = new GastosCamiones { accion = GastosCamiones.Accion.ACCION_REGISTRAR_GASTO, idGastoCamion = "0", codigoInterno = codigo,
                    fechaInicio = "2026-11-02", fechaFin = "2026-11-08", kilometrajeInicial = "1000", kilometrajeFinal = "1600", totalCombustible = "0",
                    totalMantenimiento = "0", fechaGasto = "2026-11-04", litros = 50, costoLitro = 24 };
                // 50 litres at 24 each gives 1200 of fuel.
                Assert.Equal(0, gasto.ejecutarAccionGastoCamion(consulta));
                gasto.fechaInicio = "2026-11-05";
                gasto.fechaFin = "2026-11-11";
                // The shifted week overlaps the one already saved for this truck, so the gasto is
                // refused with 3.
                Assert.Equal(3, gasto.ejecutarAccionGastoCamion(consulta));
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Ya existe un gasto"));
                gasto.fechaInicio = "2026-11-02";
                gasto.fechaFin = "2026-11-08";
                // The original week is restored before the report so that both expenses fall
                // inside it.
                gasto.accion = GastosCamiones.Accion.ACCION_OBTENER_REPORTE_GASTOS;
                Assert.Equal(0, gasto.ejecutarAccionGastoCamion(consulta));
                DataRow renglon = consulta.Resultado.Rows.Cast<DataRow>().Single(r => r["CODIGO"].ToString() == codigo);
                // The report row shows the 1200 of fuel and the 850 of the brake maintenance.
                Assert.Equal(1200, double.Parse(renglon["$ COMBUSTIBLE"].ToString()));
                Assert.Equal(850, double.Parse(renglon["$ MANTENIMIENTO"].ToString()));
                //Un segundo camión en la misma semana ocupa la columna C de la hoja
                camion.codigoInterno = codigo + "B";
                camion.accion = Camion.Accion.REGISTRAR_NUEVO_CAMION;
                Assert.Equal(0, camion.ejecutarAccionCamion());
                gasto.codigoInterno = codigo + "B";
                gasto.accion = GastosCamiones.Accion.ACCION_REGISTRAR_GASTO;
                Assert.Equal(0, gasto.ejecutarAccionGastoCamion(consulta));
                gasto.accion = GastosCamiones.Accion.ACCION_OBTENER_REPORTE_GASTOS;
                Assert.Equal(0, gasto.ejecutarAccionGastoCamion(consulta));
                //La hoja que arma Globales.exportarExcelGastosCamiones (después del diálogo de guardar) con ese reporte
                string archivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gastos" + codigo + ".xlsx");
                // The private static exporter is called directly by reflection, writing to a temp
                // file without the save dialog.
                typeof(Globales).GetMethod("ExportarAExcelBasicoReporteGastos", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { consulta.Resultado, archivo, "Gastos", "GASTOS DE CAMIONES" });
                using (OfficeOpenXml.ExcelPackage libro = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(archivo)))
                {
                    // The sheet is looked up by index 1, the first sheet in this EPPlus API.
                    OfficeOpenXml.ExcelRangeBase celda = libro.Workbook.Worksheets[1].Cells.First(c => c.Text == codigo);
                    // Counted from the first truck's code cell, fuel is 3 rows down and
                    // maintenance 4 rows down.
                    Assert.Equal(1200, Convert.ToDouble(celda.Offset(3, 0).Value));
                    Assert.Equal(850, Convert.ToDouble(celda.Offset(4, 0).Value));
                    //Las fórmulas de la columna C y las de los totales suman las celdas de cada camión
                    OfficeOpenXml.CalculationExtension.Calculate(libro.Workbook.Worksheets[1]);
                    OfficeOpenXml.ExcelRangeBase segundo = libro.Workbook.Worksheets[1].Cells.First(c => c.Text == codigo + "B");
                    Assert.Equal(3, segundo.Start.Column);
                    // For the second truck, 1200 is its fuel plus zero maintenance, and 600 is
                    // 1600 minus 1000 km.
                    Assert.Equal(1200, Convert.ToDouble(segundo.Offset(5, 0).Value));
                    Assert.Equal(600, Convert.ToDouble(segundo.Offset(6, 0).Value));
                    // The cells one column right hold the totals: fuel of 1200 + 1200 = 2400, and
                    // all costs of 2400 + 850 = 3250.
                    Assert.Equal(2400, Convert.ToDouble(segundo.Offset(3, 1).Value));
                    Assert.Equal(3250, Convert.ToDouble(segundo.Offset(5, 1).Value));
                    // Last picks the second place where the code appears, the summary block, which
                    // repeats the same totals.
                    OfficeOpenXml.ExcelRangeBase resumen = libro.Workbook.Worksheets[1].Cells.Last(c => c.Text == codigo + "B");
                    Assert.Equal(1200, Convert.ToDouble(resumen.Offset(1, 0).Value));
                    Assert.Equal(600, Convert.ToDouble(resumen.Offset(6, 0).Value));
                    Assert.Equal(3250, Convert.ToDouble(resumen.Offset(3, 1).Value));
                }
            }
        }

        [Fact]
        public void EgresoSeListaEnSuPeriodo()
        {
            Egresos egreso = new Egresos { operacion = 0, idGasto = 1, fecha = "2026-10-20", monto = 345.5, descripcion = "RECIBO", fechaEgreso = "2026-10-20", referencia = "F-77" };
            // GuardarEgreso with operacion 0 saves the egreso and sets egreso.idEgreso, which the
            // listing below looks up.
            Assert.Equal(0, egreso.GuardarEgreso());
            // listado is true only when the query succeeds and the result holds this idEgreso with
            // gasto "LUZ".
            Func<string, string, bool> listado = (inicio, fin) => new Egresos { operacion = 1, fecha = inicio, fechaEgreso = fin }.ConsultaEgresos() == 0
                && Globales.oQuery.Resultado.Rows.Cast<DataRow>().Any(r => r["idEgreso"].ToString() == egreso.idEgreso.ToString() && r["Gasto"].ToString() == "LUZ");
            Assert.True(listado("2026-10-01", "2026-10-31"));
            // A September range leaves out the egreso dated in October.
            Assert.False(listado("2026-09-01", "2026-09-30"));
            // An idGasto of -1 is refused and the save returns 1.
            Assert.Equal(1, new Egresos { operacion = 0, idGasto = -1, monto = 10 }.GuardarEgreso());
        }
    }
}
