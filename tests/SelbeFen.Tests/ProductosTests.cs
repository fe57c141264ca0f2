/*
 * Integration tests that run products, orders, supplier invoices, stock movements, a price import
 * from Excel, shortages and the counting calendar through the real classes and forms against the
 * database. Alta seeds a line, a brand, the supplier TRUPER SA and a product before each scenario.
 * Forms are shown, and their private controls and handlers are reached by reflection through Campo
 * and Invocar. Dialogos answers modal windows and collects message box text for the asserts.
 * Several asserts read Globales.oQuery right after the call that filled it, so nothing may run in
 * between.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class ProductosTests
    {
        /// <summary>
        /// Set by every Alta and read by the invoice test to give the invoice the same supplier.
        /// </summary>
        private static int idProveedor;

        //Alta por Productos.GuardarProducto, como la hace frmProductos
        private static Productos Alta(string codigo, double existencia)
        {
            Base.Sesion();
            idProveedor = Convert.ToInt32(Base.Escalar("insert ignore into lineas (idLinea, descripcion) values (1, 'HERRAMIENTA'); insert ignore into marcas (idMarca, descripcion) values (1, 'TRUPER');" +
                " insert into proveedores (descripcion, nemonico) select 'TRUPER SA', 'TRU' from dual where not exists (select 1 from proveedores where descripcion = 'TRUPER SA');" +
                " select idProveedor from proveedores where descripcion = 'TRUPER SA'"));
            // Barcode is "B" plus the code (T-100 gives BT-100), and the existence passed in
            // becomes cantidad.
            Productos p = new Productos { codigoInterno = codigo, codigoBarra = "B" + codigo, descripcion = "PRODUCTO " + codigo, precioCompra = 50, precioVenta = 80,
                idLinea = 1, idMarca = 1, idProveedor = idProveedor, fechaAlta = DateTime.Now.ToString("yyyy-MM-dd"), cantidad = existencia, ubicacion = "A1-01",
                cantidadVenta = 1, diasEntregaProveedor = 3, cicloRevision = 7, restriccionCompra = 1, minimo = 2, maximo = 20, codigoFiscal = "27111", claveUnidad = "H87" };
            // Marks the save as a new record, as the duplicate-code test also does before its
            // save.
            Globales.Accion = Globales.Nuevo;
            Assert.Equal(0, p.GuardarProducto());
            // Reloads the product so the returned object carries fields such as idProducto.
            Assert.Equal(0, p.BuscarProductoVenta());
            return p;
        }

        private static T Campo<T>(object objeto, string nombre)
        {
            // Finds a public or non-public instance field by name. A wrong name gives null from
            // GetField, and GetValue then throws NullReferenceException.
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objeto);
        }

        private static void Invocar(object objeto, string metodo, params object[] argumentos)
        {
            // Calls a private handler directly. Event handlers receive (null, EventArgs.Empty)
            // here.
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);
        }

        [Fact]
        public void Producto_guardado_se_encuentra_por_codigo_y_frmProductos_lo_muestra()
        {
            Productos p = Alta("T-100", 10);
            // Searching by the barcode in both fields returns the internal code T-100 along with
            // price and existence.
            Productos venta = new Productos { codigoInterno = "BT-100", codigoBarra = "BT-100" };
            Assert.Equal(0, venta.BuscarProductoVenta());
            Assert.Equal("T-100", venta.codigoInterno);
            Assert.Equal(80, venta.precioVenta);
            Assert.Equal(10, venta.existencia);

            using (Dialogos dialogos = new Dialogos())
            using (frmProductos f = new frmProductos())
            {
                f.Show();
                ListView lista = Campo<ListView>(f, "productosList");
                // SubItems[1] holds the internal code in the product list.
                ListViewItem item = lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "T-100");
                item.Selected = true;
                Invocar(f, "cargarInformacionProducto");
                Assert.Equal("PRODUCTO T-100", Campo<TextBox>(f, "txtDescripcion").Text);
                Assert.Equal("BT-100", Campo<TextBox>(f, "txtBarra").Text);
                // Composed code is "001-001-" plus the id padded to four digits: id 37 gives
                // "001-001-0037".
                Assert.Equal("001-001-" + p.idProducto.ToString("0000"), Campo<TextBox>(f, "txtCodigoCompuesto").Text);

                //La imagen elegida se copia a servidorImagenes (run/imagenes) y se muestra
                string jpg = Path.Combine(Path.GetTempPath(), "T-100.jpg"), copia = Globales.servidorImagenes + "T-100.jpg", titulo = null;
                // An 8x8 blank JPEG in the temp folder serves as the chosen image.
                using (Bitmap imagen = new Bitmap(8, 8)) imagen.Save(jpg, ImageFormat.Jpeg);
                // Deleting any earlier copy makes the later Exists assert prove this run copied
                // it.
                if (File.Exists(copia)) File.Delete(copia);
                // Captures the image window's title and closes it so the test does not block.
                dialogos.Responder<frmImagenProducto>(v => { titulo = v.Text; v.Close(); });
                using (ReportesTests.GuardarComo(jpg)) Invocar(f, "verImagenProducto");
                Assert.Equal("Imagen del Producto [T-100]", titulo);
                Assert.True(File.Exists(copia));
            }
        }

        [Fact]
        public void Producto_con_codigo_repetido_no_se_guarda()
        {
            Alta("T-101", 0);
            using (Dialogos dialogos = new Dialogos())
            {
                Globales.Accion = Globales.Nuevo;
                // A second product with an existing internal code returns 1, and its message is
                // captured by Dialogos.
                Assert.Equal(1, new Productos { codigoInterno = "T-101", descripcion = "OTRO", idLinea = 1, idMarca = 1 }.GuardarProducto());
                Assert.Contains("El codigo interno o codigo de barra ya existe, Favor de Especificar otro", dialogos.Mensajes);
            }
        }

        [Fact]
        public void Orden_de_compra_con_dos_productos_se_guarda_y_sale_en_el_reporte()
        {
            Alta("T-200", 0);
            Alta("T-201", 0);
            // Set before the form is built, so Load fills suppliers rather than branches.
            Globales.TipoOrden = 0;
            string folio;
            using (Dialogos dialogos = new Dialogos())
            using (frmOrdenCompra f = new frmOrdenCompra())
            {
                f.Show();
                ComboBox proveedores = Campo<ComboBox>(f, "cboProveedor");
                // Selects by the visible name, whose index also indexes the form's id list.
                proveedores.SelectedIndex = proveedores.Items.IndexOf("TRUPER SA");
                Campo<TextBox>(f, "txtComentarios").Text = "SURTIR PRONTO";
                foreach (string codigo in new[] { "T-200", "T-201" })
                {
                    Campo<TextBox>(f, "txtCodigo").Text = codigo;
                    Invocar(f, "btnAgregar_Click", null, EventArgs.Empty);
                }
                Invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
                folio = Campo<TextBox>(f, "txtOrden").Text;
                // The message must name the same folio the form wrote into txtOrden.
                Assert.Contains("Se guardó la orden con el folio " + folio, dialogos.Mensajes);
            }
            // opcion 3 reads the order the same way btnBuscar_Click does.
            Orden leida = new Orden { opcion = 3, idOrden = int.Parse(folio) };
            Assert.Equal(0, leida.obtenerOrden());
            Assert.Equal("SURTIR PRONTO", leida.comentarios);
            // Item rows come back in the order they were added.
            Assert.Equal(new[] { "T-200", "T-201" }, Globales.oQuery.Resultado.Rows.Cast<System.Data.DataRow>().Select(r => r["codigoInterno"].ToString()));

            //Buscar la orden y guardarla otra vez da una orden nueva con los mismos productos
            using (new Dialogos())
            using (frmOrdenCompra f = new frmOrdenCompra())
            {
                f.Show();
                Campo<TextBox>(f, "txtOrden").Text = folio;
                Invocar(f, "btnBuscar_Click", null, EventArgs.Empty);
                Invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
                // Saving a loaded order yields a different folio.
                Assert.NotEqual(folio, Campo<TextBox>(f, "txtOrden").Text);
                leida = new Orden { opcion = 3, idOrden = int.Parse(Campo<TextBox>(f, "txtOrden").Text) };
            }
            Assert.Equal(0, leida.obtenerOrden());
            Assert.Equal(new[] { "T-200", "T-201" }, Globales.oQuery.Resultado.Rows.Cast<System.Data.DataRow>().Select(r => r["codigoInterno"].ToString()));

            using (new Dialogos())
            using (frmReporteOrdenCompra f = new frmReporteOrdenCompra())
            {
                f.Show();
                Campo<TextBox>(f, "txtOrden").Text = folio;
                // The report for the first folio shows one row with its supplier and the first
                // status.
                Invocar(f, "generaReporte");
                DataGridView grid = Campo<DataGridView>(f, "gridReporte");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("TRUPER SA", grid.Rows[0].Cells["Proveedor"].Value.ToString());
                Assert.Equal("Emitida", grid.Rows[0].Cells["Estatus Orden"].Value.ToString());
            }
        }

        [Fact]
        public void Cambiar_estatus_de_orden_inexistente_avisa()
        {
            Base.Sesion();
            Globales.TipoOrden = 0;
            using (Dialogos dialogos = new Dialogos())
            {
                // Changing status on a folio that does not exist returns 1 and shows the captured
                // message.
                Assert.Equal(1, new Orden { opcion = 2, idOrden = 999999, estatus = 4 }.guardarOrden());
                Assert.Contains("No se pudo Cambiar el Estatus de la Orden.", dialogos.Mensajes);
            }
        }

        [Fact]
        public void Factura_de_proveedor_con_sus_productos_y_factura_repetida()
        {
            Productos a = Alta("T-300", 0), b = Alta("T-301", 0);
            Factura factura = new Factura { operacion = 1, idProveedor = idProveedor, factura = "F-300", importe = 330, condicionesPago = "30 DIAS", fechaFactura = "2026-12-01",
                fechaRevision = "2026-12-05", fechaVencimiento = "2026-12-31", Observaciones = "", estatus = Factura.EstatusFactura.ESTATUS_FACTURA_PENDIENTE, fechaPago = "" };
            Assert.Equal(0, factura.GuardarFactura());
            ProductosFactura productos = new ProductosFactura { idFactura = factura.idFactura,
                cadenaInsertar = string.Format("insert into productosfactura values({0},{1},5,50,1,1),({0},{2},2,40,1,2);", factura.idFactura, a.idProducto, b.idProducto) };
            Assert.Equal(0, productos.GuardarProductosFactura());
            Assert.Equal(0, productos.ObtenerProductosFactura());
            Assert.Equal(2, Globales.oQuery.Registros);

            //Si un renglón no se puede guardar, la factura conserva sus productos
            using (Dialogos dialogos = new Dialogos())
            using (frmProductosFactura f = new frmProductosFactura())
            {
                f.Show();
                ComboBox facturas = Campo<ComboBox>(f, "cboFactura");
                // The label matches the "Proveedor - Factura" text built by the form's Load.
                facturas.SelectedIndex = facturas.Items.IndexOf("TRUPER SA - F-300");
                Campo<TextBox>(f, "txtCodigo").Text = "T-300";
                // A quantity of 1000000000, whose row the save rejects according to the asserts
                // that follow.
                Campo<TextBox>(f, "txtCantidad").Text = "1000000000";
                Campo<TextBox>(f, "txtPrecio").Text = "50";
                // The grid now holds the two loaded lines plus this one at index 2.
                Invocar(f, "btnAgregar_Click", null, EventArgs.Empty);
                Invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
                Assert.Contains("No se pudieron guardar los productos de la factura.", dialogos.Mensajes);
                // After the failed save the invoice still has its two stored lines.
                Assert.Equal(0, productos.ObtenerProductosFactura());
                Assert.Equal(2, Globales.oQuery.Registros);

                //Sin el renglón erróneo se guarda y reemplaza los productos de la factura
                DataGridView renglones = Campo<DataGridView>(f, "productos");
                renglones.ClearSelection();
                // Selects only the added line, so Quitar removes it.
                renglones.Rows[2].Selected = true;
                Invocar(f, "btnQuitar_Click", null, EventArgs.Empty);
                // Saving the two remaining rows replaces the lines and leaves the count at 2.
                Invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
                Assert.Contains("Se guardaron los productos de la factura.", dialogos.Mensajes);
            }
            Assert.Equal(0, productos.ObtenerProductosFactura());
            Assert.Equal(2, Globales.oQuery.Registros);

            // operacion 3 looks the invoice up by id and fills the supplier name and dates.
            Factura buscada = new Factura { operacion = 3, idFactura = factura.idFactura, fechaPago = "" };
            Assert.Equal(0, buscada.BuscarFactura());
            Assert.Equal("TRUPER SA", buscada.Proveedor);
            Assert.Equal("2026-12-31", buscada.fechaVencimiento);

            using (Dialogos dialogos = new Dialogos())
            {
                // With idFactura reset to 0, the same supplier and invoice number F-300 are saved
                // again and rejected with 1.
                factura.idFactura = 0;
                Assert.Equal(1, factura.GuardarFactura());
                Assert.Contains("La Factura especificada ya existe.", dialogos.Mensajes);
            }
        }

        [Fact]
        public void Movimiento_cambia_la_existencia_y_el_recalculo_coincide()
        {
            Alta("T-400", 10);
            using (new Dialogos())
            using (frmListaMovimientos f = new frmListaMovimientos())
            {
                f.Show();
                Campo<ComboBox>(f, "cboTipo").SelectedIndex = 1; //Salida
                Campo<TextBox>(f, "txtCodigo").Text = "T-400";
                Campo<TextBox>(f, "txtCantidad").Text = "4";
                // Records a Salida of 4 for T-400 and expects it listed in the movements grid.
                Invocar(f, "btnRegistrar_Click", null, EventArgs.Empty);
                Assert.Contains("T-400", Campo<DataGridView>(f, "movimientos").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Codigo"].Value.ToString()));
            }
            Productos p = new Productos { codigoInterno = "T-400", codigoBarra = "T-400" };
            Assert.Equal(0, p.BuscarProductoVenta());
            // Existence 10 minus 4 gives 6.
            Assert.Equal(6, p.existencia);
            // Both the stored and the recalculated existence are 6.
            Assert.Equal("6|6", Recalcular("T-400"));
        }

        //Existencia anterior y recalculada (frmRecalculo) del producto
        private static string Recalcular(string codigo)
        {
            using (new Dialogos())
            using (frmRecalculo f = new frmRecalculo())
            {
                f.Show();
                Campo<TextBox>(f, "txtCodigo").Text = codigo;
                Invocar(f, "btnRecalcular_Click", null, EventArgs.Empty);
                DataGridViewRow fila = Campo<DataGridView>(f, "resultado").Rows[0];
                return Convert.ToDouble(fila.Cells["Anterior"].Value) + "|" + Convert.ToDouble(fila.Cells["Recalculada"].Value);
            }
        }

        [Fact]
        public void Venta_de_ticket_queda_en_la_existencia_recalculada()
        {
            Productos p = Alta("T-410", 10);
            // Operacion 10 obtains a ticket number first, and Operacion 1 then saves the sale
            // under it.
            Venta venta = new Venta { Operacion = 10, idUsuario = Globales.Usuario, idTipoPago = 1, monto = 240, nombreUsuario = "admin" };
            int ticket = venta.ObtenerTicket();
            venta.Operacion = 1;
            // Sells 3 units of T-410 at 80 for 240 on that ticket, branch 1.
            venta.cadenaInsert = $"insert into ventas(idProducto,cantidad,monto,idTicket,origen,fecha,idSucursal,precioProducto)values({p.idProducto},3,240,{ticket},1,now(),1,80);";
            Assert.Equal(0, venta.GuardarVenta());
            // 10 minus 3 gives 7 in both the stored and the recalculated existence.
            Assert.Equal("7|7", Recalcular("T-410"));
        }

        [Fact]
        public void Precios_se_actualizan_desde_un_libro_de_excel()
        {
            Alta("T-500", 0);
            Alta("T-501", 0);
            string archivo = Path.Combine(Path.GetTempPath(), "precios-selbefen.xlsx");
            using (ExcelPackage libro = new ExcelPackage())
            {
                ExcelWorksheet hoja = libro.Workbook.Worksheets.Add("Productos");
                // Header plus two products. T-500 changes purchase 50 to 60 and sale 80 to 95,
                // while T-501 keeps its prices.
                object[,] filas = { { "CodigoInterno", "CodigoDeBarra", "NombreProducto", "PrecioDeCompra", "PrecioDeVenta", "compraAnterior", "ventaAnterior" },
                                    { "T-500", "BT-500", "PRODUCTO T-500", 60, 95, 50, 80 },
                                    { "T-501", "BT-501", "PRODUCTO T-501", 50, 80, 50, 80 } };
                for (int f = 0; f < 3; f++)
                    for (int c = 0; c < 7; c++)
                        hoja.Cells[f + 1, c + 1].Value = filas[f, c];
                hoja.Cells["H1"].Value = "cambioCompra";
                hoja.Cells["I1"].Value = "cambioVenta";
                // The flag columns give 1 when the new price differs from the previous one: H2 is
                // 1 for T-500 and H3 is 0 for T-501.
                hoja.Cells["H2:H3"].Formula = "IF(D2=F2,0,1)";
                hoja.Cells["I2:I3"].Formula = "IF(E2=G2,0,1)";
                libro.SaveAs(new FileInfo(archivo));
            }

            using (Dialogos dialogos = new Dialogos())
            using (frmActualizarPrecios f = new frmActualizarPrecios())
            {
                f.Show();
                // Sets the private file name directly instead of going through a file dialog.
                f.GetType().GetField("nombreArchivo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, archivo);
                ComboBox hojas = Campo<ComboBox>(f, "comboHojas");
                hojas.Items.Add("Productos");
                // Selecting the sheet loads the grid, which is expected to hold a single row.
                hojas.SelectedIndex = 0;
                Assert.Equal(1, Campo<DataGridView>(f, "datosExcel").Rows.Count);
                // Runs the update and expects only the completion message.
                Invocar(f, "button2_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "El intento de actualización ha terminado" }, dialogos.Mensajes);

                // A query against a sheet that does not exist must end in the load error message.
                Campo<TextBox>(f, "textBox1").Text = "select CodigoInterno from [NoExiste$]";
                Invocar(f, "cargar");
                Assert.Contains("No se pudo cargar la informacion de la hoja seleccionada o quizas no tenga el Formato correcto", dialogos.Mensajes);
            }
            Productos p = new Productos { codigoInterno = "T-500", codigoBarra = "T-500" };
            Assert.Equal(0, p.BuscarProductoVenta());
            // The new prices of T-500 are stored after the import.
            Assert.Equal(95, p.precioVenta);
            Assert.Equal(60, p.precioCompra);
        }

        [Fact]
        public void Faltante_se_registra_y_se_atiende()
        {
            Alta("T-600", 0);
            using (Dialogos dialogos = new Dialogos())
            {
                frmFaltantes alta = new frmFaltantes { codigoInterno = "T-600" };
                alta.Show();
                Invocar(alta, "btnGuardar_Click", null, EventArgs.Empty);
                // Saving without the reporting user only shows a message. The second save, after
                // filling the name, records the shortage.
                Assert.Contains("Favor de especificar quién reporta el faltante", dialogos.Mensajes);
                Campo<TextBox>(alta, "txtUsuarioCreacion").Text = "MOSTRADOR";
                Invocar(alta, "btnGuardar_Click", null, EventArgs.Empty);

                using (frmFaltantes f = new frmFaltantes())
                {
                    f.Show();
                    ListView lista = Campo<ListView>(f, "lstProductos");
                    // Checks the T-600 item, and marking it attended removes it from the pending
                    // list.
                    lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "T-600").Checked = true;
                    Invocar(f, "btnAtendido_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("T-600", lista.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // Switching to Atendido lists it with the session user in SubItems[5] and the
                    // status in SubItems[7].
                    Campo<ComboBox>(f, "cboEstatus").SelectedIndex = 1; //Atendido
                    ListViewItem atendido = lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "T-600");
                    Assert.Equal("admin", atendido.SubItems[5].Text);
                    Assert.Equal("Atendido", atendido.SubItems[7].Text);
                }
            }
        }

        [Fact]
        public void Fecha_de_conteo_se_programa_en_el_calendario()
        {
            Base.Sesion();
            using (new Dialogos())
            {
                string fecha;
                using (frmCalendarioConteo f = new frmCalendarioConteo())
                {
                    f.Show();
                    DataGridView calendario = Campo<DataGridView>(f, "calendario");
                    // Finds the row tagged "A". Column 3 carries its date in its Tag, in the same
                    // yyyy-MM-dd form the query below returns.
                    int fila = calendario.Rows.Cast<DataGridViewRow>().Single(r => r.HeaderCell.Tag.ToString() == "A").Index;
                    fecha = calendario.Columns[3].Tag.ToString();
                    // Double-clicking the cell schedules key A on that date for the branch.
                    Invocar(f, "calendario_CellDoubleClick", null, new DataGridViewCellEventArgs(3, fila));
                }
                // The stored date for key A in branch 1 must equal the column's date.
                Assert.Equal(fecha, Base.Escalar("select date_format(fecha, '%Y-%m-%d') from calendarioconteo where clave = 'A' and idSucursal = 1").ToString());
                using (frmCalendarioConteo f = new frmCalendarioConteo())
                {
                    f.Show();
                    DataGridView calendario = Campo<DataGridView>(f, "calendario");
                    // Reopening shows the scheduled cell marked with a lowercase "a".
                    Assert.Equal("a", calendario.Rows.Cast<DataGridViewRow>().Single(r => r.HeaderCell.Tag.ToString() == "A").Cells[3].Value);
                }
            }
        }
    }
}
