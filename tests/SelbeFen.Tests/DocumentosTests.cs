/*
 * Tests for the sales document forms that derive from frmDocumentoVenta: order, unshipped note,
 * credit or wholesale, quote, internal note and returns. Each test fills a form from a
 * seven-column ticket grid, finds client 40 by phone, saves it, and checks the rows through
 * Base.Escalar. Printing goes to the SelbeFenPDF queue and is confirmed by PDFs appearing under
 * ~/PDF, or by text extracted from them with pdftotext. Private methods are invoked by reflection,
 * and modal forms are answered through Dialogos.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //Documentos de venta: cada forma guarda un documento con dos productos que MariaDB conserva, y se imprime, paga y cancela
    public class DocumentosTests
    {
        private const string Telefono = "8184440040";

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test. The
        /// insert ignore statements keep the client and products from being inserted twice.
        /// </summary>
        public DocumentosTests()
        {
            Base.Sesion();
            //Cliente y productos propios de estas pruebas (los productos llegan a la forma como desde el ticket: inicializarTranformacion)
            Base.Escalar("insert ignore into clientes (idCliente, descripcion, telefono, celular, direccion, fechaRegistro, estatus, referencias, recibe, idColonia, entrecalles, idSucursal) " +
                "values (40, 'Cliente Documentos', '" + Telefono + "', '8110000040', 'Hidalgo 40', now(), 1, 'Junto al parque', 'Ana', 1, 'Juárez y Morelos', 1);" +
                "insert ignore into productos (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, existencia, idSucursal) values " +
                "(40, 'DOC40', '7500000000040', 'Martillo de uña', 150, 100, 1), (41, 'DOC41', '7500000000041', 'Clavo 2 pulgadas kg', 45.5, 100, 1); select 1;");
            Globales.esRecepcion = 0;
            Globales.cargarMensajesConfiguracion();
            // Remission and quote printing go to the PDF queue, so tests can detect printed output
            // as files.
            Globales.listaImpresoras["impresoraRemision"] = "SelbeFenPDF";
            Globales.listaImpresoras["impresoraPresupuesto"] = "SelbeFenPDF";
        }

        /// <summary>
        /// Searches the whole control tree. First throws if no control has that name.
        /// </summary>
        private static T Control<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true).First();
        }

        /// <summary>
        /// The method is looked up on frmDocumentoVenta, so it works on any subclass that inherits
        /// it.
        /// </summary>
        private static void Llamar(Form f, string metodo)
        {
            typeof(frmDocumentoVenta).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
        }

        //Abre la forma con los dos productos, busca al cliente por teléfono y la guarda; regresa el folio
        private static DataGridView Ticket()
        {
            // AllowUserToAddRows is off, so the grid holds only the two data rows. Each row gives
            // code, quantity, description, price, a zero, amount and product id (2 × 150.00 =
            // 300.00). The barcode goes in the first cell's Tag.
            DataGridView ticket = new DataGridView { AllowUserToAddRows = false };
            for (int i = 0; i < 7; i++) ticket.Columns.Add("c" + i, "c" + i);
            ticket.Rows.Add("DOC40", "2", "Martillo de uña", "150.00", "0", "300.00", "40");
            ticket.Rows.Add("DOC41", "1", "Clavo 2 pulgadas kg", "45.50", "0", "45.50", "41");
            ticket.Rows[0].Cells[0].Tag = "7500000000040";
            ticket.Rows[1].Cells[0].Tag = "7500000000041";
            return ticket;
        }

        /// <summary>
        /// The steps run in order: load the lines, find the client by phone, fill delivery time and
        /// attendant, save. The new folio is then read back from txtTicket.
        /// </summary>
        private static int Guardar(frmDocumentoVenta f)
        {
            f.inicializarTranformacion(Ticket(), null);
            Control<TextBox>(f, "txtNumero").Text = Telefono;
            Llamar(f, "buscarTelefono");
            Control<TextBox>(f, "txtEntrega").Text = "14:00";
            Control<TextBox>(f, "txtAtendio").Text = "admin";
            Control<Button>(f, "btnGuardar").PerformClick();
            return int.Parse(Control<TextBox>(f, "txtTicket").Text);
        }

        private static void Buscar(frmDocumentoVenta f, int folio)
        {
            Control<TextBox>(f, "txtBuscarTicket").Text = folio.ToString();
            Llamar(f, "buscarPedido");
        }

        private static readonly string CarpetaPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        private static int Pdfs()
        {
            return Directory.Exists(CarpetaPdf) ? Directory.GetFiles(CarpetaPdf, "*.pdf").Length : 0;
        }

        //Espera (atendiendo la ventana) a que la cola de CUPS deje un PDF más
        private static bool EsperarPdf(int antes)
        {
            // Waits up to 60 × 500 ms, about 30 s, for the PDF count to rise above the earlier
            // count.
            for (int i = 0; i < 60 && Pdfs() == antes; i++) Esperar(500);
            return Pdfs() > antes;
        }

        private static void Esperar(int ms)
        {
            // Pumps pending window messages before sleeping, so open forms keep processing during
            // the wait.
            Application.DoEvents();
            Thread.Sleep(ms);
        }

        internal static void Autorizar(frmAuntenticar f)
        {
            f.Controls["txtUsuario"].Text = "admin";
            f.Controls["txtPassword"].Text = "admin";
            f.Controls["txtMotivo"].Text = "prueba";
            ((Button)f.Controls["btnAceptar"]).PerformClick();
        }

        [Fact]
        public void Pedido_se_guarda_se_lee_se_imprime_en_pdf_se_paga_y_se_cancela()
        {
            Globales.TipoNota = 1;
            int pdfs = Pdfs();
            // One Dialogos authorizes the cancellation as admin with the reason "prueba", and
            // accepts the payment form.
            using (Dialogos dialogos = new Dialogos().Responder<frmAuntenticar>(Autorizar).Responder<frmPagar>(p => ((Button)p.Controls["btnAceptar"]).PerformClick()))
            using (frmPedido f = new frmPedido())
            {
                int folio = Guardar(f);
                Assert.True(folio > 0);
                // The saved order must have two product rows, and tipo must equal the TipoNota set
                // above.
                Assert.Equal("2", Base.Escalar($"select count(*) from productospedido where idPedido={folio} and idSucursal=1").ToString());
                Assert.Equal("1", Base.Escalar($"select tipo from pedidos where idPedido={folio} and idSucursal=1").ToString());

                // Clears the form and reloads the order by folio, so the checks below read stored
                // data, not what was typed.
                Control<Button>(f, "btnNuevo").PerformClick();
                Buscar(f, folio);
                Assert.Equal(2, Control<DataGridView>(f, "productos").Rows.Count);
                Assert.Equal("Cliente Documentos", Control<TextBox>(f, "txtCliente").Text);
                // 2 × 150 + 45.50 = 345.50.
                Assert.Equal("345.50", Control<TextBox>(f, "txtTotal").Text);

                Control<Button>(f, "btnImprimir").PerformClick();
                Assert.Equal("1", Base.Escalar($"select impreso from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Assert.True(EsperarPdf(pdfs), "la remisión no llegó a la cola PDF");

                Control<Button>(f, "btnPagar").PerformClick();
                // After payment the status is 3, and a payment row for document type 2 holds the
                // full total.
                Assert.Equal("3", Base.Escalar($"select estatus from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Assert.Equal("345.50", Base.Escalar($"select monto from pagos where tipoDocumento=2 and folio={folio}").ToString());

                Control<Button>(f, "btnCancelar").PerformClick();
                // Cancelling sets the status to 2 and stores the reason entered in Autorizar.
                Assert.Equal("2", Base.Escalar($"select estatus from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Assert.Equal("prueba", Base.Escalar($"select motivoCancelacion from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Assert.Equal("Cancelado", Control<Label>(f, "lblEstatusTicket").Text);
            }
        }

        [Fact]
        public void Pedido_fechado_despues_del_12_se_paga()
        {
            //Pedido impreso del día 25: la forma muestra la fecha dd/MM/yyyy y frmPagar la lee con la cultura del programa (es-MX)
            Globales.TipoNota = 1;
            using (new Dialogos().Responder<frmPagar>(p => ((Button)p.Controls["btnAceptar"]).PerformClick()))
            using (frmPedido f = new frmPedido())
            {
                int folio = Guardar(f);
                // Day 25 cannot be read as a month, so reading dd/MM as MM/dd would fail here. The
                // order is reloaded after the update.
                Base.Escalar($"update pedidos set fecha='2026-11-25 10:30:00', impreso=1 where idPedido={folio} and idSucursal=1; select 1;");
                Control<Button>(f, "btnNuevo").PerformClick();
                Buscar(f, folio);
                Assert.Equal("25/11/2026", Control<TextBox>(f, "txtFecha").Text);
                Control<Button>(f, "btnPagar").PerformClick();
                Assert.Equal("3", Base.Escalar($"select estatus from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Assert.Equal("Pagado", Control<Label>(f, "lblEstatusTicket").Text);
            }
        }

        [Fact]
        public void Nota_sin_envio_se_guarda_se_imprime_en_pdf_y_se_lee()
        {
            //frmNotaSinEnvio escribe y lee sus fechas como dd/MM/yyyy: la cultura de la sucursal
            System.Globalization.CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // Switches the thread culture, and the finally block puts back the culture saved
            // above.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            int pdfs = Pdfs();
            try
            {
                using (new Dialogos())
                using (frmNotaSinEnvio f = new frmNotaSinEnvio())
                {
                    Globales.TipoNota = 4;
                    f.inicializarTranformacion(Ticket(), null);
                    Control<TextBox>(f, "txtNumero").Text = Telefono;
                    typeof(frmNotaSinEnvio).GetMethod("buscarTelefono", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    Control<TextBox>(f, "txtEntrega").Text = "14:00";
                    Control<TextBox>(f, "txtAtendio").Text = "admin";
                    // button3 is the save button on this form.
                    Control<Button>(f, "button3").PerformClick();
                    int folio = int.Parse(Control<TextBox>(f, "txtTicket").Text);
                    Assert.Equal("4", Base.Escalar($"select tipo from pedidos where idPedido={folio} and idSucursal=1").ToString());

                    f.btnImprimir.PerformClick();
                    // Polls the impreso flag for up to about 30 s before waiting for the PDF file.
                    for (int i = 0; i < 60 && Base.Escalar($"select impreso from pedidos where idPedido={folio} and idSucursal=1").ToString() == "0"; i++) Esperar(500);
                    Assert.True(EsperarPdf(pdfs), "la remisión no llegó a la cola PDF");

                    Control<TextBox>(f, "txtBuscarTicket").Text = folio.ToString();
                    typeof(frmNotaSinEnvio).GetMethod("buscarPedido", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    Assert.Equal(2, Control<DataGridView>(f, "productos").Rows.Count);
                    Assert.Equal("Cliente Documentos", Control<TextBox>(f, "txtCliente").Text);
                    Assert.Equal("Impreso", Control<Label>(f, "lblEstatusTicket").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Mayoreo_se_guarda_como_credito_tipo_3_y_se_lee()
        {
            // The wholesale variant is frmCredito with its Text set to Mayoreo, and it stores tipo
            // 3.
            using (frmCredito f = new frmCredito { Text = "Mayoreo" })
            {
                Globales.TipoNota = 3;
                int folio = Guardar(f);
                Assert.Equal("3", Base.Escalar($"select tipo from pedidos where idPedido={folio} and idSucursal=1").ToString());
                Control<Button>(f, "btnNuevo").PerformClick();
                Buscar(f, folio);
                Assert.Equal(2, Control<DataGridView>(f, "productos").Rows.Count);
                Assert.Equal("Guardado", Control<Label>(f, "lblEstatusTicket").Text);
            }
        }

        [Fact]
        public void Presupuesto_se_guarda_sin_mover_inventario_y_se_lee()
        {
            object existencia = Base.Escalar("select existencia from productos where idProducto=40 and idSucursal=1");
            using (frmPresupuesto f = new frmPresupuesto())
            {
                int folio = Guardar(f);
                Assert.Equal("2", Base.Escalar($"select count(*) from productospresupuesto where idPresupuesto={folio} and idSucursal=1").ToString());
                // Comparing existence before and after saving shows that the quote leaves stock
                // unchanged.
                Assert.Equal(existencia, Base.Escalar("select existencia from productos where idProducto=40 and idSucursal=1"));
                Control<Button>(f, "btnNuevo").PerformClick();
                Buscar(f, folio);
                Assert.Equal(2, Control<DataGridView>(f, "productos").Rows.Count);
                // A quote cannot be paid, so the pay button stays hidden.
                Assert.False(Control<Button>(f, "btnPagar").Visible);
            }
        }

        [Fact]
        public void Nota_interna_saca_la_mercancia_y_al_cancelarla_la_regresa()
        {
            decimal existencia = (decimal)Base.Escalar("select existencia from productos where idProducto=40 and idSucursal=1");
            using (new Dialogos().Responder<frmAuntenticar>(Autorizar))
            using (frmNotaInterna f = new frmNotaInterna())
            {
                int folio = Guardar(f);
                // Saving removes the 2 units of product 40 from stock. Cancelling returns them and
                // sets the traspasos row to status 2.
                Assert.Equal(existencia - 2, (decimal)Base.Escalar("select existencia from productos where idProducto=40 and idSucursal=1"));
                Control<Button>(f, "btnCancelar").PerformClick();
                Assert.Equal("2", Base.Escalar($"select estatus from traspasos where idTraspaso={folio} and idSucursal=1").ToString());
                Assert.Equal(existencia, (decimal)Base.Escalar("select existencia from productos where idProducto=40 and idSucursal=1"));
            }
        }

        //Con más de una dirección registrada, el pedido se entrega en la que se elige en frmDirecciones, como en frmNotaSinEnvio
        [Fact]
        public void Pedido_se_entrega_en_la_direccion_elegida_del_cliente()
        {
            Globales.TipoNota = 1;
            // Adds a second address for client 40, so saving opens frmDirecciones to choose
            // between the addresses.
            Base.Escalar("insert into direccionesCliente (idCliente, idMunicipio, idColonia, referencias, recibe, entrecalles, idSucursal, estatus, direccion) " +
                "values (40, 1, 1, 'PORTÓN VERDE', 'LUIS', 'ZARAGOZA Y ALLENDE', 1, 1, 'MORELOS 77'); select 1");
            try
            {
                using (new Dialogos().Responder<frmDirecciones>(d =>
                {
                    DataGridView direcciones = Control<DataGridView>(d, "dgvDirecciones");
                    direcciones.CurrentCell = direcciones.Rows[1].Cells["direccion"];
                    d.btnRegresar.PerformClick();
                }))
                using (frmPedido f = new frmPedido())
                {
                    int folio = Guardar(f);
                    // The delivery fields of the order, joined with '|', must match the chosen
                    // address.
                    Assert.Equal("MORELOS 77|ZARAGOZA Y ALLENDE|PORTÓN VERDE|LUIS", Base.Escalar($"select concat_ws('|', direccionEntrega, entrecalles, referencias, recibe) from pedidos where idPedido={folio} and tipo=1 and idSucursal=1").ToString());
                }
            }
            finally
            {
                // Deletes every address of client 40, not only the one added above.
                Base.Escalar("delete from direccionesCliente where idCliente=40; select 1");
            }
        }

        //El texto del PDF impreso que lleva la marca (la cola PDF es de toda la máquina)
        private static string Impreso(string marca)
        {
            // Ignores PDFs written more than two seconds before the call. The loop checks first
            // and only then waits 500 ms, for up to 60 rounds.
            DateTime desde = DateTime.Now.AddSeconds(-2);
            for (int i = 0; i < 60; i++, Esperar(500))
            {
                foreach (string pdf in Directory.Exists(CarpetaPdf) ? Directory.GetFiles(CarpetaPdf, "*.pdf") : new string[0])
                {
                    if (File.GetLastWriteTime(pdf) < desde) continue;
                    // pdftotext with "-" as its output writes the text to stdout, which is read
                    // before waiting for the process to exit.
                    System.Diagnostics.Process pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string texto = pdftotext.StandardOutput.ReadToEnd();
                    pdftotext.WaitForExit();
                    if (texto.Contains(marca)) return texto;
                }
            }
            // An empty string on timeout makes the folio match below fail.
            return "";
        }

        //Después de una nota sin envío (N-), el presupuesto y la nota interna imprimen su folio sin prefijo y el crédito el suyo (C-),
        //éste en la impresora de créditos (la única configurada para él)
        [Fact]
        public void Cada_documento_imprime_su_folio_en_su_impresora()
        {
            Globales.listaImpresoras["impresoraCredito"] = "SelbeFenPDF";
            try
            {
                // Each case pairs a form with its folio prefix. The forms are disposed one at a
                // time.
                foreach (var caso in new (frmDocumentoVenta forma, string prefijo)[] { (new frmPresupuesto(), ""), (new frmNotaInterna(), ""), (new frmCredito(), "C-") })
                {
                    using (caso.forma)
                    {
                        Globales.TipoNota = 4;
                        // Only for the credit case the remission printer is removed, leaving the
                        // credit printer as its only printer. The finally block restores it.
                        if (caso.prefijo == "C-") Globales.listaImpresoras.Remove("impresoraRemision");
                        int folio = Guardar(caso.forma);
                        // A time-based mark placed in txtRecibe finds this print among every PDF
                        // in the shared folder.
                        string marca = "M" + DateTime.Now.Ticks % 1000000000;
                        Control<TextBox>(caso.forma, "txtRecibe").Text = marca;
                        Control<Button>(caso.forma, "btnImprimir").PerformClick();
                        // One line must be exactly the prefix plus the six-digit folio: folio 57
                        // of a credit gives C-000057.
                        Assert.Matches("(?m)^" + caso.prefijo + folio.ToString("000000") + "$", Impreso(marca));
                    }
                }
            }
            finally
            {
                Globales.listaImpresoras["impresoraRemision"] = "SelbeFenPDF";
            }
        }

        [Fact]
        public void Sin_cliente_o_sin_productos_no_se_guarda()
        {
            using (frmCredito f = new frmCredito())
            {
                f.Show();
                // The client check comes first: with no client the form asks for one, and with a
                // client but no lines it reports no products. The folio stays 0.
                Control<Button>(f, "btnGuardar").PerformClick();
                Assert.Equal("Favor de especificar un Cliente para la venta.", Control<Label>(f, "lblMensaje").Text);
                Control<TextBox>(f, "txtNumero").Text = Telefono;
                Llamar(f, "buscarTelefono");
                Control<Button>(f, "btnGuardar").PerformClick();
                Assert.Equal("No hay productos para realizar la venta", Control<Label>(f, "lblMensaje").Text);
                Assert.Equal("0", Control<TextBox>(f, "txtTicket").Text);
            }
        }

        [Fact]
        public void Devolucion_de_un_ticket_se_paga_con_un_vale()
        {
            Venta venta = new Venta { Operacion = 10, idUsuario = Globales.Usuario, idTipoPago = 1, monto = 300, nombreUsuario = "admin", fechaInicio = DateTime.Now.ToString("yyyy-MM-dd"), fechaFin = DateTime.Now.ToString("yyyy-MM-dd") };
            // Gets a ticket number, then saves one sale of 2 units of product 40 at 150 under it.
            int ticket = venta.ObtenerTicket();
            venta.Operacion = 1;
            venta.cadenaInsert = $"insert into ventas(idProducto,cantidad,monto,idTicket,origen,fecha,idSucursal,precioProducto)values(40,2,300,{ticket},1,now(),1,150);";
            Assert.Equal(0, venta.GuardarVenta());
            using (Dialogos dialogos = new Dialogos().Responder<frmAuntenticar>(Autorizar))
            using (frmValesDevoluciones f = new frmValesDevoluciones())
            {
                f.Show();
                Control<TextBox>(f, "txtDocumento").Text = ticket.ToString();
                Control<Button>(f, "btnBuscar").PerformClick();
                DataGridView productos = Control<DataGridView>(f, "productos");
                Assert.Equal(1, productos.Rows.Count);
                // Column 5 takes the quantity to return, and the test returns one unit.
                productos.Rows[0].Cells[5].Value = "1";
                Control<TextBox>(f, "txtMotivo").Text = "Defecto de fábrica";
                Control<RadioButton>(f, "rdbVale").Checked = true;
                Control<Button>(f, "btnGuardar").PerformClick();
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Vale número"));
            }
            // The voucher for one returned unit at 150 must be 150.00.
            Assert.Equal("150.00", Base.Escalar($"select v.monto from vales v inner join devoluciones d on d.idDevolucion=v.idDevolucion where d.idDocumento={ticket} and d.documentoDevolver=0").ToString());
        }
    }
}
