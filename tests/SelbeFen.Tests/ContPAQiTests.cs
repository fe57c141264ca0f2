/*
 * Tests for exporting sales to ContPAQi and for issuing CFDI invoices from orders: stamping, PDF
 * preview, email delivery and rejection of a bad receiver RFC. Each test starts a session through
 * Base.Sesion and sets Globales before it opens any form. Modal forms are answered by callbacks
 * registered on a Dialogos instance, keyed by form type, and its Mensajes list is then checked.
 * Private form fields are reached by reflection through Campo. Facturar is the shared path for the
 * invoice tests: it loads order lines for client 1001 and runs the CFDI window. Results are
 * checked against the database, the saved XML, the generated workbook and the test mail folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Listas;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    //Exportación a ContPAQi, comprobantes CFDI (timbrado, PDF, correo)
    public class ContPAQiTests
    {
        /// <summary>
        /// Reads a private instance field by reflection. If no field has that name, GetField
        /// returns null and the GetValue call throws, so a renamed control fails the test at once.
        /// </summary>
        private static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Runs a count query on a fresh QueryContPAQi and parses the first cell of the first row.
        /// The query must return status 0, otherwise the assert fails before the result is read.
        /// </summary>
        private static int ContarContPAQi(string consulta)
        {
            QueryContPAQi contpaqi = new QueryContPAQi();
            contpaqi.Limpiar();
            Assert.Equal(0, contpaqi.EjecutarSelect(consulta));
            return int.Parse(contpaqi.Resultado.Rows[0][0].ToString());
        }

        /// <summary>
        /// Two lines that both carry 16% IVA: 2 × 116 = 232 and 1 × 58 = 58, for a total of 290.
        /// The later tests split this total into a subtotal of 250 and IVA of 40.
        /// </summary>
        private static List<Conceptos33> Conceptos()
        {
            return new List<Conceptos33>
            {
                new Conceptos33 { codigoInterno = "MAR-001", descripcion = "MARTILLO DE UÑA 16 OZ", cantidad = 2, precio = 116, importe = 232, iva = "16" },
                new Conceptos33 { codigoInterno = "CLA-002", descripcion = "CLAVO 2\" (KG)", cantidad = 1, precio = 58, importe = 58, iva = "16" },
            };
        }

        [Fact]
        public void Ticket_exportado_a_ContPAQi_con_sus_productos()
        {
            Base.Sesion();
            Venta venta = new Venta { idTicket = 4321 };
            venta.lstConceptos.AddRange(Conceptos());
            using (Dialogos dialogos = new Dialogos())
            {
                // The export form is answered by picking the first concept and the first currency,
                // then clicking Export. The CFDI window that opens afterwards is closed without
                // invoicing.
                dialogos.Responder<frmInformacionContPAQi>(f =>
                {
                    Campo<ComboBox>(f, "cboConcepto").SelectedIndex = 0;
                    Campo<ComboBox>(f, "cboMoneda").SelectedIndex = 0;
                    Campo<Button>(f, "btnExportar").PerformClick();
                });
                dialogos.Responder<frmGeneraFormatoCFDI>(f => f.Close());
                Globales.AbrirVentanaGeneraFormatoFactura(venta, Globales.emisor.serie, "T", false, DateTime.Today);
                Assert.Contains("El documento se exportó a ContPAQi con el folio 4321.", dialogos.Mensajes);
            }
            // The subquery limits the check to the newest document. That document must carry folio
            // 4321 and total 290, and exactly two of its movements must point to products with the
            // two seeded codes.
            Assert.Equal(2, ContarContPAQi("select count(*) from MGW10010 m join MGW10008 d on d.CIDDOCUM01 = m.CIDDOCUM01 " +
                "join MGW10005 p on p.CIDPRODU01 = m.CIDPRODU01 where d.CIDDOCUM01 = (select max(CIDDOCUM01) from MGW10008) " +
                "and d.CFOLIO = 4321 and d.CTOTAL = 290 and p.CCODIGOP01 in ('MAR-001', 'CLA-002')"));
        }

        [Fact]
        public void Productos_de_ContPAQi_a_Excel_desde_frmProductos()
        {
            Base.Sesion();
            // The file is deleted first, so the workbook opened below can only come from this run.
            string archivo = Path.GetFullPath("run/PRODUCTOS_CONTPAQ.xlsx");
            Directory.CreateDirectory("run");
            File.Delete(archivo);
            Dialogos dialogos = new Dialogos();
            frmProductos productos = new frmProductos();
            productos.Show();
            // PerformClick on the export button does not return while the save dialog is open, so
            // the dialog is filled from a timer. The timer must start before the click, and it
            // polls every 100 ms until the dialog is visible.
            Timer guardar = new Timer { Interval = 100 };
            guardar.Tick += (s, e) =>
            {
                //El diálogo "Guardar como" de Mono: nombre del archivo y botón Save
                Form dialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialogo == null) return;
                // Stopping the timer first means the file name is entered and Save is clicked only
                // once.
                guardar.Stop();
                dialogo.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = archivo;
                dialogo.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            guardar.Start();
            Campo<ToolStripButton>(productos, "btnProductosContpaq").PerformClick();
            guardar.Dispose();
            productos.Close();
            dialogos.Dispose();
            using (OfficeOpenXml.ExcelPackage libro = new OfficeOpenXml.ExcelPackage(new FileInfo(archivo)))
            {
                OfficeOpenXml.ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                // Reads column 2 of rows 1 to 8. Both seeded codes must appear there and PIN-003
                // must not.
                List<string> codigos = Enumerable.Range(1, 8).Select(r => hoja.Cells[r, 2].Text).ToList();
                Assert.Contains("MAR-001", codigos);
                Assert.Contains("CLA-002", codigos);
                Assert.DoesNotContain("PIN-003", codigos);
            }
        }

        //Abre la ventana de comprobantes de la remisión NOTA_00NNNN del cliente sembrado 1001 (con dirección fiscal), con forma y método de pago
        private static Dialogos Facturar(int idPedido, Action<frmGeneraFormatoCFDI> accion)
        {
            //El emisor se carga al iniciar sesión: una sesión nueva lee los datos de la empresa vigentes
            Globales.Logueado = false;
            Base.Sesion();
            Globales.TipoNota = 4;
            Pedido pedido = new Pedido { idCliente = 1001, idPedido = idPedido };
            pedido.lstConceptos.AddRange(Conceptos());
            Dialogos dialogos = new Dialogos();
            // Closing the ContPAQi form skips the export, so only the invoice path runs.
            dialogos.Responder<frmInformacionContPAQi>(f => f.Close());
            dialogos.Responder<frmGeneraFormatoCFDI>(f =>
            {
                Campo<ComboBox>(f, "cboFormaPago").SelectedIndex = 0;
                // Picks the first payment form and the second payment method before the
                // test-specific action runs, then closes the CFDI window.
                Campo<ComboBox>(f, "cboMetodoPago").SelectedIndex = 1;
                accion(f);
                f.Close();
            });
            Globales.AbrirVentanaGeneraFormatoFactura(pedido, Globales.emisor.serie, "N", true, DateTime.Today);
            // The helper is disposed before it is returned. The callers still read its Mensajes
            // list afterwards.
            dialogos.Dispose();
            return dialogos;
        }

        [Fact]
        public void Factura_de_una_remision_timbrada_con_su_PDF_y_enviada_por_correo()
        {
            string buzon = Path.GetFullPath("run/correo");
            int paginas = 0;
            bool reexpedirPideAutorizacion = false;
            // Takes a snapshot of the existing mail folders, so the single new folder can be found
            // after sending.
            List<string> correosAntes = Directory.Exists(buzon) ? Directory.GetDirectories(buzon).ToList() : new List<string>();
            Dialogos dialogos = Facturar(501, f =>
            {
                Campo<Button>(f, "button1").PerformClick();
                Campo<Button>(f, "btnEnviarComprobantes").PerformClick();
                // A separate Dialogos answers the PDF viewer. It counts the PictureBox controls
                // inside the viewer's first child control, and the test expects exactly one.
                using (new Dialogos().Responder<frmVisualizaPdf>(v => { paginas = v.Controls[0].Controls.OfType<PictureBox>().Count(); v.Close(); }))
                {
                    Campo<Button>(f, "btnVisualizar").PerformClick();
                }
                //Generar otra vez en la misma ventana es reexpedir: lo confirma un supervisor, que aquí no autoriza
                using (new Dialogos().Responder<frmAuntenticar>(a => { reexpedirPideAutorizacion = true; a.Close(); }))
                {
                    Campo<Button>(f, "button1").PerformClick();
                }
            });
            Assert.Contains(dialogos.Mensajes, m => m.StartsWith("Los comprobantes se generaron correctamente."));
            Assert.True(reexpedirPideAutorizacion);
            Assert.Contains("Los comprobantes se han enviado correctamente", dialogos.Mensajes);
            Assert.Equal(1, paginas);

            XmlDocument xml = new XmlDocument();
            // The file name pads the order number to six digits: order 501 becomes NOTA_000501.
            xml.Load(Globales.emisor.urlAlmacenaComprobantes + "COMPROBANTE_NOTA_000501.xml");
            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
            // Registers the CFDI 3 namespace used by the XPath queries on Comprobante, Emisor,
            // Receptor and Conceptos.
            ns.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            // The issuer RFC must match the company RFC stored for branch 1.
            Assert.Equal(Base.Escalar("select rfcEmpresa from sucursal where idSucursal=1").ToString(), xml.SelectSingleNode("/cfdi:Comprobante/cfdi:Emisor/@rfc", ns).Value);
            Assert.Equal("CNO050505AB1", xml.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor/@rfc", ns).Value);
            Assert.Equal(2, xml.SelectNodes("/cfdi:Comprobante/cfdi:Conceptos/cfdi:Concepto", ns).Count);
            // The prices include IVA, so the subtotal is 290 / 1.16 = 250.00 and the total stays
            // 290.00.
            Assert.Equal("250.00", xml.SelectSingleNode("/cfdi:Comprobante/@subTotal", ns).Value);
            Assert.Equal("290.00", xml.SelectSingleNode("/cfdi:Comprobante/@total", ns).Value);
            // A UUID in the XML shows that the invoice was stamped.
            Assert.NotEmpty(Globales.obtenerValorXML(xml.OuterXml, "UUID"));

            // Single fails if sending created no new mail folder or more than one.
            string correo = Directory.GetDirectories(buzon).Except(correosAntes).Single();
            // Compares the sorted attachment names, leaving out the message file. The PDF and the
            // XML must both be attached.
            Assert.Equal(new[] { "COMPROBANTE_NOTA_000501.pdf", "COMPROBANTE_NOTA_000501.xml" },
                Directory.GetFiles(correo).Select(Path.GetFileName).Where(a => a != "mensaje.eml").OrderBy(a => a));
            Assert.Contains("compras@constructoranorte.mx", File.ReadAllText(Path.Combine(correo, "mensaje.eml")));
        }

        //Los precios incluyen el 16 % de IVA (el ticket: IVA = total - total/1.16) aunque frmProductos guarde el iva del producto en 0;
        //la factura de la nota desglosa cada renglón y sus totales cuadran con el total de la nota
        [Fact]
        public void Factura_de_una_nota_desglosa_el_IVA_incluido_en_los_precios()
        {
            Base.Sesion();
            // The products are added with insert ignore, so they are not inserted twice on a
            // rerun. Order 503 and its lines are deleted and rebuilt, giving a known amount of 2 ×
            // 150 + 45.5 = 345.50.
            Base.Escalar("insert ignore into productos (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, iva, existencia, idSucursal) values " +
                "(60, 'IVA60', '7500000000060', 'Martillo de uña', 150, 0, 100, 1), (61, 'IVA61', '7500000000061', 'Clavo 2 pulgadas kg', 45.5, 0, 100, 1); " +
                "delete from pedidos where idPedido=503 and tipo=4; delete from productospedido where idPedido=503; " +
                "insert into pedidos (idPedido, idCliente, idUsuario, fecha, idSucursal, telefono, estatus, monto, nombeUsuario, entrega, tipo) " +
                "values (503, 1001, 1, now(), 1, '8183330000', 1, 345.50, 'ADMIN', '2026-12-11 10:00', 4); " +
                "insert into productospedido values (503, 60, 150, 2, 1, 1, 1), (503, 61, 45.5, 1, 1, 2, 1); select 1");
            string[] totales = null;
            Globales.TipoNota = 4;
            using (new Dialogos().Responder<frmInformacionContPAQi>(f => f.Close()).Responder<frmGeneraFormatoCFDI>(f =>
            {
                // The three totals are read from the CFDI window while it is open, before the
                // callback closes it.
                totales = new[] { "txtSubtotal", "txtIva", "txtTotal" }.Select(c => Campo<TextBox>(f, c).Text).ToArray();
                f.Close();
            }))
            using (frmNotaSinEnvio nota = new frmNotaSinEnvio())
            {
                nota.Show();
                Campo<TextBox>(nota, "txtBuscarTicket").Text = "503";
                // buscarPedido is private, so it is invoked by reflection to load order 503 before
                // the format button is clicked.
                typeof(frmNotaSinEnvio).GetMethod("buscarPedido", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nota, null);
                Campo<Button>(nota, "btnGeneraFormato").PerformClick();
            }
            // The worked figures: 345.50 / 1.16 = 297.84 as the subtotal, and 345.50 − 297.84 =
            // 47.66 as IVA.
            Assert.Equal(new[] { "297.84", "47.66", "345.50" }, totales);
        }

        [Fact]
        public void El_timbrado_que_responde_NO_deja_sin_comprobantes()
        {
            bool visualizar = true;
            Dialogos dialogos = Facturar(502, f =>
            {
                Campo<TextBox>(f, "txtRFC").Text = "XYZ123";
                Campo<Button>(f, "button1").PerformClick();
                // The Visualize button is read before the callback closes the form. After a failed
                // stamp it must stay disabled.
                visualizar = Campo<Button>(f, "btnVisualizar").Enabled;
            });
            Assert.Contains("El RFC del receptor (XYZ123) no es válido.", dialogos.Mensajes);
            Assert.False(visualizar);
            // No comprobantes row may exist for the order, so Escalar returns null.
            Assert.Null(Base.Escalar("select idComprobante from comprobantes where nombreComprobante = 'NOTA_000502'"));
        }
    }
}
