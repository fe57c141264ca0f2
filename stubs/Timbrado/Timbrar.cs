// Sustituto del timbrado del PAC (Facturacion.Timbrar): valida el XML del comprobante, le agrega el TimbreFiscalDigital, escribe su PDF junto a él y lo registra; responde "SI ..." o "NO ...".
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using SelbeFen.Modulos;

namespace SelbeFen.Facturacion
{
    public class Timbrar
    {
        private const string CFDI = "http://www.sat.gob.mx/cfd/3";
        private const string TFD = "http://www.sat.gob.mx/TimbreFiscalDigital";

        //La carpeta donde el servicio deja los comprobantes
        public Timbrar()
        {
            if (!string.IsNullOrEmpty(Globales.emisor.urlAlmacenaComprobantes))
            {
                Directory.CreateDirectory(Globales.emisor.urlAlmacenaComprobantes);
            }
        }

        //tipoDocumento: COMPROBANTE_<documento>, cuyo XML ya está en Globales.emisor.urlAlmacenaComprobantes
        public string generarComprobantes(string tipoDocumento, string totalLetra, string telefono, string usuario, string motivo, string serie,
            string tipoNotaDocumento, string numeroDocumento, string idCliente)
        {
            string ruta = Globales.emisor.urlAlmacenaComprobantes + tipoDocumento;
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(ruta + ".xml");
            }
            catch (Exception ex)
            {
                return "NO El comprobante " + tipoDocumento + " no es un XML válido: " + ex.Message;
            }
            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("cfdi", CFDI);
            XmlElement comprobante = xml.DocumentElement;
            XmlElement emisor = (XmlElement)xml.SelectSingleNode("/cfdi:Comprobante/cfdi:Emisor", ns);
            XmlElement receptor = (XmlElement)xml.SelectSingleNode("/cfdi:Comprobante/cfdi:Receptor", ns);
            foreach (XmlElement rfc in new XmlElement[] { emisor, receptor })
            {
                // Only the shape of each RFC is checked here; a real stamping service also
                // verifies the comprobante's seal and certificate, which this stub never reads.
                if (rfc == null || !Regex.IsMatch(rfc.GetAttribute("rfc"), "^[A-ZÑ&]{3,4}[0-9]{6}[A-Z0-9]{3}$"))
                {
                    return string.Format("NO El RFC del {0} ({1}) no es válido.", rfc == emisor ? "emisor" : "receptor", rfc == null ? "" : rfc.GetAttribute("rfc"));
                }
            }

            string uuid = Guid.NewGuid().ToString().ToUpper();
            string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            comprobante.SetAttribute("fecha", fecha);
            comprobante.SetAttribute("folio", numeroDocumento);
            XmlElement complemento = xml.CreateElement("cfdi", "Complemento", CFDI);
            // The timbre built here carries only version, UUID and FechaTimbrado, while a
            // TimbreFiscalDigital 1.0 under the SAT standard also holds selloCFD, noCertificadoSAT
            // and selloSAT. Its UUID is assigned by the stamping provider, not made from a local
            // Guid as done above.
            XmlElement timbre = xml.CreateElement("tfd", "TimbreFiscalDigital", TFD);
            timbre.SetAttribute("version", "1.0");
            timbre.SetAttribute("UUID", uuid);
            timbre.SetAttribute("FechaTimbrado", fecha);
            complemento.AppendChild(timbre);
            XmlNode addenda = xml.SelectSingleNode("/cfdi:Comprobante/cfdi:Addenda", ns);
            comprobante.InsertBefore(complemento, addenda);
            xml.Save(ruta + ".xml");

            escribirPdf(ruta + ".pdf", xml, ns, totalLetra, uuid, fecha);

            Comprobante registro = new Comprobante();
            registro.nombreComprobante = tipoDocumento.Substring("COMPROBANTE_".Length);
            registro.idCliente = int.Parse(idCliente);
            registro.condicionesPago = comprobante.GetAttribute("condicionesDePago");
            registro.formaPago = comprobante.GetAttribute("formaDePago");
            registro.metodoPago = comprobante.GetAttribute("metodoDePago");
            registro.idMoneda = comprobante.GetAttribute("Moneda");
            registro.tipoCambio = comprobante.GetAttribute("TipoCambio");
            registro.numeroCuenta = comprobante.GetAttribute("NumCtaPago");
            registro.urlXmlGenerado = ruta + ".xml";
            registro.urlPdfGenerado = ruta + ".pdf";
            registro.uuid = uuid;
            registro.serie = serie;
            registro.tipoNota = tipoNotaDocumento;
            registro.numeroDocumento = numeroDocumento;
            registro.idUsuario = usuario;
            registro.motivo = motivo;
            if (registro.guardarComprobante() != 0)
            {
                return "NO No se pudo registrar el comprobante " + tipoDocumento + ".";
            }
            return "SI Los comprobantes se generaron correctamente. UUID " + uuid;
        }

        //La representación impresa: emisor, receptor, conceptos, totales y el timbre
        private static void escribirPdf(string ruta, XmlDocument xml, XmlNamespaceManager ns, string totalLetra, string uuid, string fecha)
        {
            LienzoPdf pdf = new LienzoPdf(new SizeF(612f, 792f), new PointF(36f, 36f));
            pdf.NuevaPagina();
            XmlElement comprobante = xml.DocumentElement;
            XmlElement emisor = (XmlElement)comprobante.SelectSingleNode("cfdi:Emisor", ns);
            XmlElement domicilioEmisor = (XmlElement)emisor.SelectSingleNode("cfdi:DomicilioFiscal", ns);
            XmlElement receptor = (XmlElement)comprobante.SelectSingleNode("cfdi:Receptor", ns);
            XmlElement domicilioReceptor = (XmlElement)receptor.SelectSingleNode("cfdi:Domicilio", ns);
            float y = 0f;
            pdf.Texto("COMPROBANTE FISCAL DIGITAL (CFDI " + comprobante.GetAttribute("version") + ")", 0f, y, 14f, true);
            pdf.Texto("Serie " + comprobante.GetAttribute("serie") + "  Folio " + comprobante.GetAttribute("folio"), 0f, y, 10f, false, Alineacion.Derecha, 540f);
            y += 28f;
            pdf.Texto("Emisor: " + emisor.GetAttribute("nombre") + "  RFC " + emisor.GetAttribute("rfc"), 0f, y, 10f, true);
            pdf.Texto(domicilioEmisor.GetAttribute("calle") + " " + domicilioEmisor.GetAttribute("noExterior") + ", " + domicilioEmisor.GetAttribute("colonia") + ", "
                + domicilioEmisor.GetAttribute("municipio") + ", " + domicilioEmisor.GetAttribute("estado") + ", C.P. " + domicilioEmisor.GetAttribute("codigoPostal"), 0f, y + 14f, 9f);
            pdf.Texto("Lugar de expedición: " + comprobante.GetAttribute("LugarExpedicion"), 0f, y + 28f, 9f);
            y += 50f;
            pdf.Texto("Receptor: " + receptor.GetAttribute("nombre") + "  RFC " + receptor.GetAttribute("rfc"), 0f, y, 10f, true);
            pdf.Texto(domicilioReceptor.GetAttribute("calle") + ", " + domicilioReceptor.GetAttribute("colonia") + ", " + domicilioReceptor.GetAttribute("municipio") + ", "
                + domicilioReceptor.GetAttribute("estado") + ", C.P. " + domicilioReceptor.GetAttribute("codigoPostal"), 0f, y + 14f, 9f);
            y += 40f;
            string[] encabezados = { "Cantidad", "Unidad", "Código", "Descripción", "Valor unitario", "Importe" };
            float[] columnas = { 0f, 55f, 110f, 180f, 400f, 470f };
            for (int i = 0; i < encabezados.Length; i++)
            {
                pdf.Texto(encabezados[i], columnas[i], y, 9f, true);
            }
            pdf.Linea(0f, y + 12f, 540f, y + 12f);
            y += 16f;
            foreach (XmlElement concepto in comprobante.SelectNodes("cfdi:Conceptos/cfdi:Concepto", ns))
            {
                if (y > 680f)
                {
                    pdf.NuevaPagina();
                    y = 0f;
                }
                string[] valores = { concepto.GetAttribute("cantidad"), concepto.GetAttribute("unidad"), concepto.GetAttribute("noIdentificacion"),
                    Uri.UnescapeDataString(concepto.GetAttribute("descripcion")), concepto.GetAttribute("valorUnitario"), concepto.GetAttribute("importe") };
                for (int i = 0; i < valores.Length; i++)
                {
                    pdf.Texto(valores[i], columnas[i], y, 9f, false, Alineacion.Izquierda, (i + 1 < columnas.Length ? columnas[i + 1] : 540f) - columnas[i] - 4f);
                }
                y += 13f;
            }
            pdf.Linea(0f, y, 540f, y);
            XmlElement traslado = (XmlElement)comprobante.SelectSingleNode("cfdi:Impuestos/cfdi:Traslados/cfdi:Traslado", ns);
            pdf.Texto("Subtotal: " + comprobante.GetAttribute("subTotal"), 380f, y + 6f, 10f);
            pdf.Texto("IVA " + traslado.GetAttribute("tasa") + "%: " + traslado.GetAttribute("importe"), 380f, y + 20f, 10f);
            pdf.Texto("Total: " + comprobante.GetAttribute("total") + " " + comprobante.GetAttribute("Moneda"), 380f, y + 34f, 10f, true);
            pdf.Texto(totalLetra, 0f, y + 52f, 9f);
            pdf.Texto("Forma de pago: " + comprobante.GetAttribute("formaDePago") + "   Método de pago: " + comprobante.GetAttribute("metodoDePago"), 0f, y + 66f, 9f);
            pdf.Texto("Folio fiscal (UUID): " + uuid + "   Fecha de timbrado: " + fecha, 0f, y + 84f, 9f, true);
            pdf.Guardar(ruta);
        }
    }
}
