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
    //Issue 10: exportación a ContPAQi, comprobantes CFDI (timbrado, PDF, correo)
    public class ContPAQiTests : Base
    {
        private static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        //Actúa sobre la primera ventana T que se muestre (las modales bloquean al que las abre)
        private static void AlAbrir<T>(Action<T> accion) where T : Form
        {
            Timer reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                T ventana = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (ventana == null) return;
                reloj.Stop();
                reloj.Dispose();
                accion(ventana);
            };
            reloj.Start();
        }

        private static int ContarContPAQi(string consulta)
        {
            QueryContPAQi contpaqi = new QueryContPAQi();
            contpaqi.Limpiar();
            Assert.Equal(0, contpaqi.EjecutarSelect(consulta));
            return int.Parse(contpaqi.Resultado.Rows[0][0].ToString());
        }

        private static List<Conceptos33> Conceptos()
        {
            return new List<Conceptos33>
            {
                new Conceptos33 { codigoInterno = "MAR-001", descripcion = "MARTILLO DE UÑA 16 OZ", cantidad = 2, precio = 116, importe = 232, iva = "16" },
                new Conceptos33 { codigoInterno = "CLA-002", descripcion = "CLAVO 2\" (KG)", cantidad = 1, precio = 58, importe = 58, iva = "16" },
            };
        }

        [Fact]
        public void TicketExportadoAContPAQiConSusProductos()
        {
            Venta venta = new Venta { idTicket = 4321 };
            venta.lstConceptos.AddRange(Conceptos());
            AlAbrir<frmInformacionContPAQi>(f =>
            {
                Campo<ComboBox>(f, "cboConcepto").SelectedIndex = 0;
                Campo<ComboBox>(f, "cboMoneda").SelectedIndex = 0;
                Campo<Button>(f, "btnExportar").PerformClick();
            });
            AlAbrir<frmGeneraFormatoCFDI>(f => f.Close());
            Globales.AbrirVentanaGeneraFormatoFactura(venta, Globales.emisor.serie, "T", false, DateTime.Today);

            Assert.Contains(Mensajes, m => m.Contains("se exportó a ContPAQi"));
            Assert.Equal(1, ContarContPAQi("select count(*) from MGW10008 where CFOLIO = 4321"));
            Assert.Equal(2, ContarContPAQi("select count(*) from MGW10010 m join MGW10008 d on d.CIDDOCUM01 = m.CIDDOCUM01 join MGW10005 p on p.CIDPRODU01 = m.CIDPRODU01 where d.CFOLIO = 4321 and p.CCODIGOP01 in ('MAR-001', 'CLA-002')"));
        }

        [Fact]
        public void ProductosDeContPAQiAExcel()
        {
            string archivo = Path.GetFullPath("run/PRODUCTOS_CONTPAQ.xlsx");
            Directory.CreateDirectory("run");
            File.Delete(archivo);
            frmProductos productos = new frmProductos();
            productos.Show();
            AlAbrir<Form>(dialogo => { });
            Campo<ToolStripButton>(productos, "btnProductosContpaq").PerformClick();
            productos.Close();
            using (OfficeOpenXml.ExcelPackage libro = new OfficeOpenXml.ExcelPackage(new FileInfo(archivo)))
            {
                OfficeOpenXml.ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                Assert.Contains(Enumerable.Range(1, 10).Select(r => hoja.Cells[r, 2].Text), t => t == "MAR-001");
            }
        }
    }
}
